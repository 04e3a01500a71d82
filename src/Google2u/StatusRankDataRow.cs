// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u {
/// <summary>
/// Holds one rank row that mixes three text columns and seven integer columns. The constructor
/// converts each input string, and the readers expose all ten columns as strings, by position or by
/// name.
/// </summary>
[System.Serializable]
public class StatusRankDataRow : IGoogle2uRow
{
	public int _RANK_ID;
	public string _RANK;
	public string _RANK_TEXT;
	public string _COLOR;
	public int _RANK_HP;
	public int _RANK_STAMINA;
	public int _RANK_ATK_ENEMY;
	public int _RANK_DEF;
	public int _RANK_ADD_HP;
	public int _SCORE;
	
	private static Dictionary<string, int> m_newcolumnHeaders;
	
	/// <summary>
	/// Arguments arrive in column order after __ID, which is not stored. __RANK, __RANK_TEXT and
	/// __COLOR must be non-null because Trim is called on them, and a null there throws
	/// NullReferenceException before the later columns are parsed.
	/// </summary>
	public StatusRankDataRow(string __ID, string __RANK_ID, string __RANK, string __RANK_TEXT, string __COLOR, string __RANK_HP, string __RANK_STAMINA, string __RANK_ATK_ENEMY, string __RANK_DEF, string __RANK_ADD_HP, string __SCORE)
	{
		int int_RANK_ID;
		// A value that fails to parse leaves its field at 0 and logs an error. Construction
		// continues, so one bad cell does not stop the remaining columns.
		if (int.TryParse(__RANK_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out int_RANK_ID)) {
			_RANK_ID = int_RANK_ID;
		} else {
			Debug.LogError("Failed To Convert _RANK_ID string: " + __RANK_ID + " to int");
		}
		// Trim strips leading and trailing whitespace, so " A " is stored as "A". The text columns
		// are not parsed and cannot fail on their content.
		_RANK = __RANK.Trim();
		_RANK_TEXT = __RANK_TEXT.Trim();
		_COLOR = __COLOR.Trim();
		int int_RANK_HP;
		if (int.TryParse(__RANK_HP, NumberStyles.Any, CultureInfo.InvariantCulture, out int_RANK_HP)) {
			_RANK_HP = int_RANK_HP;
		} else {
			Debug.LogError("Failed To Convert _RANK_HP string: " + __RANK_HP + " to int");
		}
		int int_RANK_STAMINA;
		if (int.TryParse(__RANK_STAMINA, NumberStyles.Any, CultureInfo.InvariantCulture, out int_RANK_STAMINA)) {
			_RANK_STAMINA = int_RANK_STAMINA;
		} else {
			Debug.LogError("Failed To Convert _RANK_STAMINA string: " + __RANK_STAMINA + " to int");
		}
		int int_RANK_ATK_ENEMY;
		if (int.TryParse(__RANK_ATK_ENEMY, NumberStyles.Any, CultureInfo.InvariantCulture, out int_RANK_ATK_ENEMY)) {
			_RANK_ATK_ENEMY = int_RANK_ATK_ENEMY;
		} else {
			Debug.LogError("Failed To Convert _RANK_ATK_ENEMY string: " + __RANK_ATK_ENEMY + " to int");
		}
		int int_RANK_DEF;
		if (int.TryParse(__RANK_DEF, NumberStyles.Any, CultureInfo.InvariantCulture, out int_RANK_DEF)) {
			_RANK_DEF = int_RANK_DEF;
		} else {
			Debug.LogError("Failed To Convert _RANK_DEF string: " + __RANK_DEF + " to int");
		}
		int int_RANK_ADD_HP;
		if (int.TryParse(__RANK_ADD_HP, NumberStyles.Any, CultureInfo.InvariantCulture, out int_RANK_ADD_HP)) {
			_RANK_ADD_HP = int_RANK_ADD_HP;
		} else {
			Debug.LogError("Failed To Convert _RANK_ADD_HP string: " + __RANK_ADD_HP + " to int");
		}
		int int_SCORE;
		if (int.TryParse(__SCORE, NumberStyles.Any, CultureInfo.InvariantCulture, out int_SCORE)) {
			_SCORE = int_SCORE;
		} else {
			Debug.LogError("Failed To Convert _SCORE string: " + __SCORE + " to int");
		}
	}
	
	/// <summary>
	/// There are ten columns, indexes 0 to 9, in the same order as the fields and the constructor
	/// parameters after __ID.
	/// </summary>
	public int Length { get { return 10; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	
	public string GetStringDataByIndex(int index)
	{
		string strValue = String.Empty;
		// The index order here must track Length and the constructor. Index 10 or a negative index
		// falls through and returns String.Empty.
		switch(index) {
		case 0: strValue = _RANK_ID.ToString(); break;
		case 1: strValue = _RANK.ToString(); break;
		case 2: strValue = _RANK_TEXT.ToString(); break;
		case 3: strValue = _COLOR.ToString(); break;
		case 4: strValue = _RANK_HP.ToString(); break;
		case 5: strValue = _RANK_STAMINA.ToString(); break;
		case 6: strValue = _RANK_ATK_ENEMY.ToString(); break;
		case 7: strValue = _RANK_DEF.ToString(); break;
		case 8: strValue = _RANK_ADD_HP.ToString(); break;
		case 9: strValue = _SCORE.ToString(); break;
		}
		return strValue;
	}
	
	public string GetStringData(string colID)
	{
		string strValue = String.Empty;
		// Keys are the column names without the leading underscore and are case-sensitive, so
		// "RANK_HP" returns _RANK_HP as text while "rank_hp" returns String.Empty.
		switch (colID)
		{
		case "RANK_ID":  strValue = _RANK_ID.ToString(); break;
		case "RANK":  strValue = _RANK.ToString(); break;
		case "RANK_TEXT":  strValue = _RANK_TEXT.ToString(); break;
		case "COLOR":  strValue = _COLOR.ToString(); break;
		case "RANK_HP":  strValue = _RANK_HP.ToString(); break;
		case "RANK_STAMINA":  strValue = _RANK_STAMINA.ToString(); break;
		case "RANK_ATK_ENEMY":  strValue = _RANK_ATK_ENEMY.ToString(); break;
		case "RANK_DEF":  strValue = _RANK_DEF.ToString(); break;
		case "RANK_ADD_HP":  strValue = _RANK_ADD_HP.ToString(); break;
		case "SCORE":  strValue = _SCORE.ToString(); break;
		}
		return strValue;
	}

	/// <summary>
	/// Builds ten "{NAME : value} " pieces in column order, each followed by a space, so the result
	/// ends in a space.
	/// </summary>
	public override string ToString()
	{
		string strValue = string.Empty;
		strValue += "{RANK_ID : " + _RANK_ID.ToString() + "} ";
		strValue += "{RANK : " + _RANK.ToString() + "} ";
		strValue += "{RANK_TEXT : " + _RANK_TEXT.ToString() + "} ";
		strValue += "{COLOR : " + _COLOR.ToString() + "} ";
		strValue += "{RANK_HP : " + _RANK_HP.ToString() + "} ";
		strValue += "{RANK_STAMINA : " + _RANK_STAMINA.ToString() + "} ";
		strValue += "{RANK_ATK_ENEMY : " + _RANK_ATK_ENEMY.ToString() + "} ";
		strValue += "{RANK_DEF : " + _RANK_DEF.ToString() + "} ";
		strValue += "{RANK_ADD_HP : " + _RANK_ADD_HP.ToString() + "} ";
		strValue += "{SCORE : " + _SCORE.ToString() + "} ";
		return strValue;
	}

}

} // namespace
