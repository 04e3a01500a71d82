/*
 * Holds one row of fourteen text cells, each trimmed of surrounding whitespace when the row is
 * built, and hands them back either by column position or by column name. The constructor fills
 * the public fields, and the indexer forwards to the position lookup. The name lookup and the
 * debug text read the same fields in the same column order. Neither lookup throws for a key it
 * does not know; both fall back to an empty string.
 */
namespace Google2u {
	using System;
	using UnityEngine;
	using System.Collections.Generic;

	/// <summary>
	/// The public string fields are what the serializer stores, so renaming or reordering them
	/// changes the saved shape of each row.
	/// </summary>
	[System.SerializableAttribute()]
	public class NpcText_JPNRow :  IGoogle2uRow {

		/// <summary>
		/// Fields are declared in column order: position 0 is this field and position 13 is the
		/// last failure text, matching both lookups below.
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
		
		private static Dictionary<string, int> colIDIndex = null;
		
		
		/// <summary>
		/// Each text argument must be non-null because Trim is called on it directly, so a null
		/// throws NullReferenceException. For example, "  OK \n" is stored as "OK", and an
		/// all-whitespace cell becomes the empty string.
		/// </summary>
		public NpcText_JPNRow (string __ID, string __EVENT_TEXT, string __COMMENT_TEXT, string __BTN1_TEXT, string __BTN2_TEXT, string __BTN3_TEXT, string __COMMENT_RESULT1_TEXT, string __COMMENT_RESULT2_TEXT, string __COMMENT_RESULT3_TEXT, string __COMMENT_RESULT_SUCCESS_1_TEXT, string __COMMENT_RESULT_SUCCESS_2_TEXT, string __COMMENT_RESULT_SUCCESS_3_TEXT, string __COMMENT_RESULT_FAILD_1_TEXT, string __COMMENT_RESULT_FAILD_2_TEXT, string __COMMENT_RESULT_FAILD_3_TEXT){
			this._EVENT_TEXT = __EVENT_TEXT.Trim();
			this._COMMENT_TEXT = __COMMENT_TEXT.Trim();
			this._BTN1_TEXT = __BTN1_TEXT.Trim();
			this._BTN2_TEXT = __BTN2_TEXT.Trim();
			this._BTN3_TEXT = __BTN3_TEXT.Trim();
			this._COMMENT_RESULT1_TEXT = __COMMENT_RESULT1_TEXT.Trim();
			this._COMMENT_RESULT2_TEXT = __COMMENT_RESULT2_TEXT.Trim();
			this._COMMENT_RESULT3_TEXT = __COMMENT_RESULT3_TEXT.Trim();
			this._COMMENT_RESULT_SUCCESS_1_TEXT = __COMMENT_RESULT_SUCCESS_1_TEXT.Trim();
			this._COMMENT_RESULT_SUCCESS_2_TEXT = __COMMENT_RESULT_SUCCESS_2_TEXT.Trim();
			this._COMMENT_RESULT_SUCCESS_3_TEXT = __COMMENT_RESULT_SUCCESS_3_TEXT.Trim();
			this._COMMENT_RESULT_FAILD_1_TEXT = __COMMENT_RESULT_FAILD_1_TEXT.Trim();
			this._COMMENT_RESULT_FAILD_2_TEXT = __COMMENT_RESULT_FAILD_2_TEXT.Trim();
			this._COMMENT_RESULT_FAILD_3_TEXT = __COMMENT_RESULT_FAILD_3_TEXT.Trim();
		}
	    
		/// <summary>
		/// Fixed at 14, the number of cases in GetStringDataByIndex, so valid positions run from 0
		/// to 13; adding a column means changing this value and both lookups together.
		/// </summary>
		public int Length {
			get {
				return 14;
			}
		}
		
	    /// <summary>
	    /// Read-only. row[2] gives the same string as GetStringDataByIndex(2), the first button
	    /// text, including the empty-string fallback for unknown positions.
	    /// </summary>
	    public string this [int i] {
	        get {
	             return this.GetStringDataByIndex(i);
	        }
	    }
        
	    
		/// <summary>
		/// Out-of-range positions such as -1 or 14 match no case and return the empty string rather
		/// than throwing. Each case calls ToString on its field, so a public field set to null
		/// after construction throws here.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string result = string.Empty;
			switch(index){
				case 0:
				result = _EVENT_TEXT.ToString();
				break;
				case 1:
				result = _COMMENT_TEXT.ToString();
				break;
				case 2:
				result = _BTN1_TEXT.ToString();
				break;
				case 3:
				result = _BTN2_TEXT.ToString();
				break;
				case 4:
				result = _BTN3_TEXT.ToString();
				break;
				case 5:
				result = _COMMENT_RESULT1_TEXT.ToString();
				break;
				case 6:
				result = _COMMENT_RESULT2_TEXT.ToString();
				break;
				case 7:
				result = _COMMENT_RESULT3_TEXT.ToString();
				break;
				case 8:
				result = _COMMENT_RESULT_SUCCESS_1_TEXT.ToString();
				break;
				case 9:
				result = _COMMENT_RESULT_SUCCESS_2_TEXT.ToString();
				break;
				case 10:
				result = _COMMENT_RESULT_SUCCESS_3_TEXT.ToString();
				break;
				case 11:
				result = _COMMENT_RESULT_FAILD_1_TEXT.ToString();
				break;
				case 12:
				result = _COMMENT_RESULT_FAILD_2_TEXT.ToString();
				break;
				case 13:
				result = _COMMENT_RESULT_FAILD_3_TEXT.ToString();
				break;
			}
			return result;
		}

        /// <summary>
        /// 
        /// get the string data from column name as string
        /// 
        /// </summary>
		public string GetStringData(string colID){
			string result = string.Empty;
			// Matching is exact and case-sensitive against the column name without the leading
			// underscore. "BTN2_TEXT" returns the second button text, while "btn2_text" or
			// "_BTN2_TEXT" matches nothing and returns the empty string.
			switch(colID){
				case "EVENT_TEXT":
				result = _EVENT_TEXT.ToString();
				break;
				case "COMMENT_TEXT":
				result = _COMMENT_TEXT.ToString();
				break;
				case "BTN1_TEXT":
				result = _BTN1_TEXT.ToString();
				break;
				case "BTN2_TEXT":
				result = _BTN2_TEXT.ToString();
				break;
				case "BTN3_TEXT":
				result = _BTN3_TEXT.ToString();
				break;
				case "COMMENT_RESULT1_TEXT":
				result = _COMMENT_RESULT1_TEXT.ToString();
				break;
				case "COMMENT_RESULT2_TEXT":
				result = _COMMENT_RESULT2_TEXT.ToString();
				break;
				case "COMMENT_RESULT3_TEXT":
				result = _COMMENT_RESULT3_TEXT.ToString();
				break;
				case "COMMENT_RESULT_SUCCESS_1_TEXT":
				result = _COMMENT_RESULT_SUCCESS_1_TEXT.ToString();
				break;
				case "COMMENT_RESULT_SUCCESS_2_TEXT":
				result = _COMMENT_RESULT_SUCCESS_2_TEXT.ToString();
				break;
				case "COMMENT_RESULT_SUCCESS_3_TEXT":
				result = _COMMENT_RESULT_SUCCESS_3_TEXT.ToString();
				break;
				case "COMMENT_RESULT_FAILD_1_TEXT":
				result = _COMMENT_RESULT_FAILD_1_TEXT.ToString();
				break;
				case "COMMENT_RESULT_FAILD_2_TEXT":
				result = _COMMENT_RESULT_FAILD_2_TEXT.ToString();
				break;
				case "COMMENT_RESULT_FAILD_3_TEXT":
				result = _COMMENT_RESULT_FAILD_3_TEXT.ToString();
				break;
			}
			return result;
		}


        /// <summary>
        /// 
        /// debug to string
        /// 
        /// </summary>

        public override string ToString()
        {
			// Appends "{NAME : value} " for each of the fourteen columns in column order, so the
			// result always ends with a space. With every cell empty it begins "{EVENT_TEXT : } ".
			// Like the lookups, it throws if any field has been set to null.
			string result = string.Empty;
			result += "{EVENT_TEXT : " + _EVENT_TEXT.ToString() + "} ";
			result += "{COMMENT_TEXT : " + _COMMENT_TEXT.ToString() + "} ";
			result += "{BTN1_TEXT : " + _BTN1_TEXT.ToString() + "} ";
			result += "{BTN2_TEXT : " + _BTN2_TEXT.ToString() + "} ";
			result += "{BTN3_TEXT : " + _BTN3_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT1_TEXT : " + _COMMENT_RESULT1_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT2_TEXT : " + _COMMENT_RESULT2_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT3_TEXT : " + _COMMENT_RESULT3_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT_SUCCESS_1_TEXT : " + _COMMENT_RESULT_SUCCESS_1_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT_SUCCESS_2_TEXT : " + _COMMENT_RESULT_SUCCESS_2_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT_SUCCESS_3_TEXT : " + _COMMENT_RESULT_SUCCESS_3_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT_FAILD_1_TEXT : " + _COMMENT_RESULT_FAILD_1_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT_FAILD_2_TEXT : " + _COMMENT_RESULT_FAILD_2_TEXT.ToString() + "} ";
			result += "{COMMENT_RESULT_FAILD_3_TEXT : " + _COMMENT_RESULT_FAILD_3_TEXT.ToString() + "} ";
			return result;
        }
	}
	
}
