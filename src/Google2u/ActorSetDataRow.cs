/*
 * Holds one row of an actor set table, with three int columns and one bool column, all parsed from
 * strings in the constructor. Numbers use the invariant culture. The flag uses bool.TryParse. A
 * failed conversion logs an error and leaves that field at 0 or false, and the constructor still
 * goes on to the remaining columns. Values are read back as strings by position 0–3 or by column
 * name through IGoogle2uRow, and ToString joins all four for logging.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
[Serializable]
public class ActorSetDataRow : IGoogle2uRow
{
	#region Variables
	public int _FIELD_ID;
	public bool _EX_FLAG;
	public int _ARRAY_ID;
	public int _RATE;

	#endregion Variables

	#region Enum Helper
	static System.Collections.Generic.Dictionary<string,int> _ActorSetDataRowByStringMap = null;

	#endregion Enum Helper

	#region Constructor
	/// <summary>
	/// Columns are parsed in the order FIELD_ID, EX_FLAG, ARRAY_ID, RATE. A failure in one column
	/// does not skip the columns after it.
	/// </summary>
	public ActorSetDataRow(string __ID, string __FIELD_ID, string __EX_FLAG, string __ARRAY_ID, string __RATE)
	{
		int _FIELD_ID_result;
		// The broad styles accept "(3)" as -3 and "1,200" as 1200. A value beyond the int range
		// fails and leaves the field at 0.
		if (int.TryParse(__FIELD_ID,
			NumberStyles.Integer |
			NumberStyles.AllowTrailingSign |
			NumberStyles.AllowThousands |
			NumberStyles.AllowExponent |
			NumberStyles.AllowDecimalPoint |
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite |
			NumberStyles.AllowParentheses |
			NumberStyles.AllowCurrencySymbol |
			NumberStyles.AllowLeadingSign,
			CultureInfo.InvariantCulture,
			out _FIELD_ID_result))
		{
			_FIELD_ID = _FIELD_ID_result;
		}
		else
		{
			Debug.LogError("Failed To Convert _FIELD_ID string: " + __FIELD_ID + " to int");
		}
		bool _EX_FLAG_result;
		// Accepts only "True" or "False" in any letter case, with whitespace allowed around them.
		// "1", "0" or "yes" fail and leave _EX_FLAG false.
		if (bool.TryParse(__EX_FLAG,
			out _EX_FLAG_result))
		{
			_EX_FLAG = _EX_FLAG_result;
		}
		else
		{
			Debug.LogError("Failed To Convert _EX_FLAG string: " + __EX_FLAG + " to bool");
		}
		int _ARRAY_ID_result;
		if (int.TryParse(__ARRAY_ID,
			NumberStyles.Integer |
			NumberStyles.AllowTrailingSign |
			NumberStyles.AllowThousands |
			NumberStyles.AllowExponent |
			NumberStyles.AllowDecimalPoint |
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite |
			NumberStyles.AllowParentheses |
			NumberStyles.AllowCurrencySymbol |
			NumberStyles.AllowLeadingSign,
			CultureInfo.InvariantCulture,
			out _ARRAY_ID_result))
		{
			_ARRAY_ID = _ARRAY_ID_result;
		}
		else
		{
			Debug.LogError("Failed To Convert _ARRAY_ID string: " + __ARRAY_ID + " to int");
		}
		int _RATE_result;
		if (int.TryParse(__RATE,
			NumberStyles.Integer |
			NumberStyles.AllowTrailingSign |
			NumberStyles.AllowThousands |
			NumberStyles.AllowExponent |
			NumberStyles.AllowDecimalPoint |
			NumberStyles.AllowLeadingWhite |
			NumberStyles.AllowTrailingWhite |
			NumberStyles.AllowParentheses |
			NumberStyles.AllowCurrencySymbol |
			NumberStyles.AllowLeadingSign,
			CultureInfo.InvariantCulture,
			out _RATE_result))
		{
			_RATE = _RATE_result;
		}
		else
		{
			Debug.LogError("Failed To Convert _RATE string: " + __RATE + " to int");
		}
	}
	#endregion Constructor

	#region IDataRow Implementation

	/// <summary>
	/// Has to stay in step with the four cases below, because callers use it as the loop bound for
	/// the indexer.
	/// </summary>
	public int Length { get { return 4; } }

	public string this[int i]
	{
		get
		{
			return GetStringDataByIndex(i);
		}
	}

	/// <summary>
	/// 0 is FIELD_ID, 1 is EX_FLAG, 2 is ARRAY_ID and 3 is RATE. Any index outside 0–3 returns an
	/// empty string.
	/// </summary>
	public string GetStringDataByIndex(int index)
	{
		string returnStr = string.Empty;
		switch (index)
		{
			case 0:
				returnStr = _FIELD_ID.ToString();
				break;

			case 1:
				// A bool prints as "True" or "False" with a capital letter, which bool.TryParse
				// accepts again.
				returnStr = _EX_FLAG.ToString();
				break;

			case 2:
				returnStr = _ARRAY_ID.ToString();
				break;

			case 3:
				returnStr = _RATE.ToString();
				break;

		}
		return returnStr;
	}

	/// <summary>
	/// Names are matched exactly and without the underscore, so "rate" or "_RATE" return an empty
	/// string just as null does.
	/// </summary>
	public string GetStringData (string colID)
	{	
		string returnStr = string.Empty;
		switch (colID)
		{
			case "FIELD_ID":
				returnStr = _FIELD_ID.ToString();
				break;

			case "EX_FLAG":
				returnStr = _EX_FLAG.ToString();
				break;

			case "ARRAY_ID":
				returnStr = _ARRAY_ID.ToString();
				break;

			case "RATE":
				returnStr = _RATE.ToString();
				break;

		}
		return returnStr;
	}
	#endregion IDataRow Implementation



	/// <summary>
	/// Produces something like "{FIELD_ID : 2} {EX_FLAG : True} {ARRAY_ID : 0} {RATE : 50} ", with
	/// a trailing space.
	/// </summary>
	public override string ToString ()
	{
		string returnStr = string.Empty;
		returnStr += "{FIELD_ID : " + _FIELD_ID.ToString () + "} ";
		returnStr += "{EX_FLAG : " + _EX_FLAG.ToString () + "} ";
		returnStr += "{ARRAY_ID : " + _ARRAY_ID.ToString () + "} ";
		returnStr += "{RATE : " + _RATE.ToString () + "} ";
		return returnStr;
	}

}
}
