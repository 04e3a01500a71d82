/*
 * Holds one row of NPC text as fourteen trimmed string columns and hands them out either by
 * position (the indexer and GetStringDataByIndex) or by column name (GetStringData). The
 * constructor must run first, since every reader calls ToString on the fields and relies on them
 * being non-null. Positions 0 to 13 follow the field order, and ToString lists the columns in that
 * same order.
 */
using System;
using System.Collections.Generic;

namespace Google2u
{
	[Serializable]
	public class NpcText_ENGRow : IGoogle2uRow
	{
		/// <summary>
		/// The field order here matches positions 0 to 13 in GetStringDataByIndex and the order of
		/// the constructor arguments that follow __ID.
		/// </summary>
		public string _EVENT_TEXT;
		public string _COMMENT_TEXT;
		public string _BTN1_TEXT;
		public string _BTN2_TEXT;
		public string _BTN3_TEXT;
		public string _COMMENT_RESULT1_TEXT;
		public string _COMMENT_RESULT2_TEXT;
		public string _COMMENT_RESULT3_TEXT;
		public string _COMMENT_RESULT_SUCCESS_1_TEXT;
		public string _COMMENT_RESULT_SUCCESS_2_TEXT;
		public string _COMMENT_RESULT_SUCCESS_3_TEXT;
		public string _COMMENT_RESULT_FAILD_1_TEXT;
		public string _COMMENT_RESULT_FAILD_2_TEXT;
		public string _COMMENT_RESULT_FAILD_3_TEXT;
		static Dictionary<string, int> colIDIndex;

		/// <summary>
		/// Arguments are assigned by position, so the second argument becomes _EVENT_TEXT and the
		/// last becomes _COMMENT_RESULT_FAILD_3_TEXT; no field is set from __ID.
		/// </summary>
		public NpcText_ENGRow (
			string __ID,
			string __EVENT_TEXT,
			string __COMMENT_TEXT,
			string __BTN1_TEXT,
			string __BTN2_TEXT,
			string __BTN3_TEXT,
			string __COMMENT_RESULT1_TEXT,
			string __COMMENT_RESULT2_TEXT,
			string __COMMENT_RESULT3_TEXT,
			string __COMMENT_RESULT_SUCCESS_1_TEXT,
			string __COMMENT_RESULT_SUCCESS_2_TEXT,
			string __COMMENT_RESULT_SUCCESS_3_TEXT,
			string __COMMENT_RESULT_FAILD_1_TEXT,
			string __COMMENT_RESULT_FAILD_2_TEXT,
			string __COMMENT_RESULT_FAILD_3_TEXT)
		{
			// Each argument is trimmed, so a cell read as "  Hello " is stored as "Hello"; a null
			// argument makes Trim throw NullReferenceException and the row is never built.
			_EVENT_TEXT = __EVENT_TEXT.Trim();
			_COMMENT_TEXT = __COMMENT_TEXT.Trim();
			_BTN1_TEXT = __BTN1_TEXT.Trim();
			_BTN2_TEXT = __BTN2_TEXT.Trim();
			_BTN3_TEXT = __BTN3_TEXT.Trim();
			_COMMENT_RESULT1_TEXT = __COMMENT_RESULT1_TEXT.Trim();
			_COMMENT_RESULT2_TEXT = __COMMENT_RESULT2_TEXT.Trim();
			_COMMENT_RESULT3_TEXT = __COMMENT_RESULT3_TEXT.Trim();
			_COMMENT_RESULT_SUCCESS_1_TEXT = __COMMENT_RESULT_SUCCESS_1_TEXT.Trim();
			_COMMENT_RESULT_SUCCESS_2_TEXT = __COMMENT_RESULT_SUCCESS_2_TEXT.Trim();
			_COMMENT_RESULT_SUCCESS_3_TEXT = __COMMENT_RESULT_SUCCESS_3_TEXT.Trim();
			_COMMENT_RESULT_FAILD_1_TEXT = __COMMENT_RESULT_FAILD_1_TEXT.Trim();
			_COMMENT_RESULT_FAILD_2_TEXT = __COMMENT_RESULT_FAILD_2_TEXT.Trim();
			_COMMENT_RESULT_FAILD_3_TEXT = __COMMENT_RESULT_FAILD_3_TEXT.Trim();
		}
	
		/// <summary>
		/// The fixed count of 14 matches the number of text fields and the valid indices 0 to 13,
		/// so adding a column means changing this value, the index switch, the name switch and
		/// ToString together.
		/// </summary>
		public int Length
		{
			get{ return 14; }
		}
	
		/// <summary>
		/// Read-only positional access that goes through GetStringDataByIndex, so it has the same
		/// bounds behaviour.
		/// </summary>
		public string this[int i]
		{
			get{ return GetStringDataByIndex(i); }
		}
	
		public string GetStringDataByIndex(int index)
		{
			// Starting from string.Empty means any index outside 0 to 13, such as -1 or 14,
			// matches no case and returns "" instead of throwing.
			string value = string.Empty;
			switch(index)
			{
			// The trailing comment on each case gives the column name that GetStringData accepts
			// for the same field.
			case 0:	value = _EVENT_TEXT.ToString();	break; // EVENT_TEXT
			case 1:	value = _COMMENT_TEXT.ToString();	break; // COMMENT_TEXT
			case 2:	value = _BTN1_TEXT.ToString();	break; // BTN1_TEXT
			case 3:	value = _BTN2_TEXT.ToString();	break; // BTN2_TEXT
			case 4:	value = _BTN3_TEXT.ToString();	break; // BTN3_TEXT
			case 5:	value = _COMMENT_RESULT1_TEXT.ToString();	break; // COMMENT_RESULT1_TEXT
			case 6:	value = _COMMENT_RESULT2_TEXT.ToString();	break; // COMMENT_RESULT2_TEXT
			case 7:	value = _COMMENT_RESULT3_TEXT.ToString();	break; // COMMENT_RESULT3_TEXT
			case 8:	value = _COMMENT_RESULT_SUCCESS_1_TEXT.ToString();	break; // COMMENT_RESULT_SUCCESS_1_TEXT
			case 9:	value = _COMMENT_RESULT_SUCCESS_2_TEXT.ToString();	break; // COMMENT_RESULT_SUCCESS_2_TEXT
			case 10:	value = _COMMENT_RESULT_SUCCESS_3_TEXT.ToString();	break; // COMMENT_RESULT_SUCCESS_3_TEXT
			case 11:	value = _COMMENT_RESULT_FAILD_1_TEXT.ToString();	break; // COMMENT_RESULT_FAILD_1_TEXT
			case 12:	value = _COMMENT_RESULT_FAILD_2_TEXT.ToString();	break; // COMMENT_RESULT_FAILD_2_TEXT
			case 13:	value = _COMMENT_RESULT_FAILD_3_TEXT.ToString();	break; // COMMENT_RESULT_FAILD_3_TEXT
		}
		return value;
		}
	
		/// <summary>
		/// Column names match exactly and are case-sensitive, with no leading underscore, so
		/// "EVENT_TEXT" works while "_EVENT_TEXT" or "event_text" falls through to the empty
		/// string; a null colID also matches no case and returns "".
		/// </summary>
		public string GetStringData(string colID)
		{
			string data = string.Empty;
			switch(colID)
			{
		case "EVENT_TEXT":
			data = _EVENT_TEXT.ToString();
			break;
		case "COMMENT_TEXT":
			data = _COMMENT_TEXT.ToString();
			break;
		case "BTN1_TEXT":
			data = _BTN1_TEXT.ToString();
			break;
		case "BTN2_TEXT":
			data = _BTN2_TEXT.ToString();
			break;
		case "BTN3_TEXT":
			data = _BTN3_TEXT.ToString();
			break;
		case "COMMENT_RESULT1_TEXT":
			data = _COMMENT_RESULT1_TEXT.ToString();
			break;
		case "COMMENT_RESULT2_TEXT":
			data = _COMMENT_RESULT2_TEXT.ToString();
			break;
		case "COMMENT_RESULT3_TEXT":
			data = _COMMENT_RESULT3_TEXT.ToString();
			break;
		case "COMMENT_RESULT_SUCCESS_1_TEXT":
			data = _COMMENT_RESULT_SUCCESS_1_TEXT.ToString();
			break;
		case "COMMENT_RESULT_SUCCESS_2_TEXT":
			data = _COMMENT_RESULT_SUCCESS_2_TEXT.ToString();
			break;
		case "COMMENT_RESULT_SUCCESS_3_TEXT":
			data = _COMMENT_RESULT_SUCCESS_3_TEXT.ToString();
			break;
		case "COMMENT_RESULT_FAILD_1_TEXT":
			data = _COMMENT_RESULT_FAILD_1_TEXT.ToString();
			break;
		case "COMMENT_RESULT_FAILD_2_TEXT":
			data = _COMMENT_RESULT_FAILD_2_TEXT.ToString();
			break;
		case "COMMENT_RESULT_FAILD_3_TEXT":
			data = _COMMENT_RESULT_FAILD_3_TEXT.ToString();
			break;
			}
			return data;
		}
	
		/// <summary>
		/// Concatenates one "{NAME : value} " segment per column in index order, so the result ends
		/// with a space after the last brace.
		/// </summary>
		public override string ToString()
		{
			string str = string.Empty;
			// With _EVENT_TEXT equal to "Hi", this step adds "{EVENT_TEXT : Hi} ".
			str += "{EVENT_TEXT : " + _EVENT_TEXT.ToString() + "} ";
			str += "{COMMENT_TEXT : " + _COMMENT_TEXT.ToString() + "} ";
			str += "{BTN1_TEXT : " + _BTN1_TEXT.ToString() + "} ";
			str += "{BTN2_TEXT : " + _BTN2_TEXT.ToString() + "} ";
			str += "{BTN3_TEXT : " + _BTN3_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT1_TEXT : " + _COMMENT_RESULT1_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT2_TEXT : " + _COMMENT_RESULT2_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT3_TEXT : " + _COMMENT_RESULT3_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT_SUCCESS_1_TEXT : " + _COMMENT_RESULT_SUCCESS_1_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT_SUCCESS_2_TEXT : " + _COMMENT_RESULT_SUCCESS_2_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT_SUCCESS_3_TEXT : " + _COMMENT_RESULT_SUCCESS_3_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT_FAILD_1_TEXT : " + _COMMENT_RESULT_FAILD_1_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT_FAILD_2_TEXT : " + _COMMENT_RESULT_FAILD_2_TEXT.ToString() + "} ";
			str += "{COMMENT_RESULT_FAILD_3_TEXT : " + _COMMENT_RESULT_FAILD_3_TEXT.ToString() + "} ";
			return str;
		}
	}
}
