/*
 * Holds one row of the ActorData table, with two float columns and one int column, each parsed
 * once in the constructor from the strings that ActorData passes in. For example, ("-1.25", "10",
 * "0") becomes -1.25f, 10f and 0. A column that fails to parse logs an error instead of throwing,
 * so its field stays at 0. Reads go through IGoogle2uRow, either by position 0–2 or by column
 * name, and each returns the value turned back into a string.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
[Serializable]
public class ActorDataRow : IGoogle2uRow
{
	#region Variables
	/// <summary>
	/// Parsed column values. Each one is 0 if its string could not be parsed.
	/// </summary>
	public float _OFFSET_Y;
	public float _SCALE_Z;
	public int _UNLOCK_FIELD_ID;

	#endregion Variables

	#region Enum Helper
	static System.Collections.Generic.Dictionary<string,int> _ActorDataRowByStringMap = null;

	#endregion Enum Helper

	#region Constructor
	/// <summary>
	/// Each column is parsed on its own, so a bad value in one column still lets the later columns
	/// load.
	/// </summary>
	public ActorDataRow(string __ID, string __OFFSET_Y, string __SCALE_Z, string __UNLOCK_FIELD_ID)
	{
		float _OFFSET_Y_result;
		// The combined styles accept forms such as " 1,000 ", "(2.5)" (read as -2.5) or "1e3".
		// InvariantCulture makes '.' the decimal separator on every machine.
		if (float.TryParse(__OFFSET_Y,
			NumberStyles.Float |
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
			out _OFFSET_Y_result))
		{
			_OFFSET_Y = _OFFSET_Y_result;
		}
		else
		{
			Debug.LogError("Failed To Convert _OFFSET_Y string: " + __OFFSET_Y + " to float");
		}
		float _SCALE_Z_result;
		if (float.TryParse(__SCALE_Z,
			NumberStyles.Float |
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
			out _SCALE_Z_result))
		{
			_SCALE_Z = _SCALE_Z_result;
		}
		else
		{
			Debug.LogError("Failed To Convert _SCALE_Z string: " + __SCALE_Z + " to float");
		}
		int _UNLOCK_FIELD_ID_result;
		// With AllowDecimalPoint, int parsing accepts "4.0" as 4 but rejects "4.5", because any
		// nonzero fractional digit fails the parse.
		if (int.TryParse(__UNLOCK_FIELD_ID,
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
			out _UNLOCK_FIELD_ID_result))
		{
			_UNLOCK_FIELD_ID = _UNLOCK_FIELD_ID_result;
		}
		else
		{
			Debug.LogError("Failed To Convert _UNLOCK_FIELD_ID string: " + __UNLOCK_FIELD_ID + " to int");
		}
	}
	#endregion Constructor

	#region IDataRow Implementation

	/// <summary>
	/// Must equal the number of cases in GetStringDataByIndex, so that looping from 0 to Length-1
	/// reaches every column.
	/// </summary>
	public int Length { get { return 3; } }

	public string this[int i]
	{
		get
		{
			return GetStringDataByIndex(i);
		}
	}

	/// <summary>
	/// 0 is OFFSET_Y, 1 is SCALE_Z and 2 is UNLOCK_FIELD_ID. Any other index matches no case and
	/// returns an empty string.
	/// </summary>
	public string GetStringDataByIndex(int index)
	{
		string returnStr = string.Empty;
		switch (index)
		{
			case 0:
				// Formats with the current culture, unlike the invariant parse, so -1.25 may print
				// as "-1,25" under some locales.
				returnStr = _OFFSET_Y.ToString();
				break;

			case 1:
				returnStr = _SCALE_Z.ToString();
				break;

			case 2:
				returnStr = _UNLOCK_FIELD_ID.ToString();
				break;

		}
		return returnStr;
	}

	/// <summary>
	/// Column names match exactly and are case-sensitive, written without the leading underscore. A
	/// null or unknown name returns an empty string.
	/// </summary>
	public string GetStringData (string colID)
	{	
		string returnStr = string.Empty;
		switch (colID)
		{
			case "OFFSET_Y":
				returnStr = _OFFSET_Y.ToString();
				break;

			case "SCALE_Z":
				returnStr = _SCALE_Z.ToString();
				break;

			case "UNLOCK_FIELD_ID":
				returnStr = _UNLOCK_FIELD_ID.ToString();
				break;

		}
		return returnStr;
	}
	#endregion IDataRow Implementation



	/// <summary>
	/// Under an English locale this gives "{OFFSET_Y : -1.25} {SCALE_Z : 10} {UNLOCK_FIELD_ID : 0}
	/// ", ending with a space.
	/// </summary>
	public override string ToString ()
	{
		string returnStr = string.Empty;
		returnStr += "{OFFSET_Y : " + _OFFSET_Y.ToString () + "} ";
		returnStr += "{SCALE_Z : " + _SCALE_Z.ToString () + "} ";
		returnStr += "{UNLOCK_FIELD_ID : " + _UNLOCK_FIELD_ID.ToString () + "} ";
		return returnStr;
	}

}
}
