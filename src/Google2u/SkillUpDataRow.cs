// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u {
/// <summary>
/// Holds one row of four integers parsed from text. Columns can be read by field, by position 0 to
/// 3, or by column name, and the readers return them as strings.
/// </summary>
[System.Serializable]
public class SkillUpDataRow : IGoogle2uRow
{
	public int _ATK_ENEMY;
	public int _ADD_HP;
	public int _DEF;
	public int _STAMINA;
	
	private static Dictionary<string, int> m_newcolumnHeaders;
	
	/// <summary>
	/// __ID is not stored; only the four value strings are parsed.
	/// </summary>
	public SkillUpDataRow(string __ID, string __ATK_ENEMY, string __ADD_HP, string __DEF, string __STAMINA)
	{
		int int_ATK_ENEMY;
		// NumberStyles.Any with the invariant culture allows surrounding spaces, a sign and
		// thousands separators, so "1,000" parses as 1000. On failure the field keeps its default
		// of 0 and an error is logged.
		if (int.TryParse(__ATK_ENEMY, NumberStyles.Any, CultureInfo.InvariantCulture, out int_ATK_ENEMY)) {
			_ATK_ENEMY = int_ATK_ENEMY;
		} else {
			Debug.LogError("Failed To Convert _ATK_ENEMY string: " + __ATK_ENEMY + " to int");
		}
		int int_ADD_HP;
		if (int.TryParse(__ADD_HP, NumberStyles.Any, CultureInfo.InvariantCulture, out int_ADD_HP)) {
			_ADD_HP = int_ADD_HP;
		} else {
			Debug.LogError("Failed To Convert _ADD_HP string: " + __ADD_HP + " to int");
		}
		int int_DEF;
		if (int.TryParse(__DEF, NumberStyles.Any, CultureInfo.InvariantCulture, out int_DEF)) {
			_DEF = int_DEF;
		} else {
			Debug.LogError("Failed To Convert _DEF string: " + __DEF + " to int");
		}
		int int_STAMINA;
		if (int.TryParse(__STAMINA, NumberStyles.Any, CultureInfo.InvariantCulture, out int_STAMINA)) {
			_STAMINA = int_STAMINA;
		} else {
			Debug.LogError("Failed To Convert _STAMINA string: " + __STAMINA + " to int");
		}
	}
	
	/// <summary>
	/// This must equal the number of cases in GetStringDataByIndex, so that callers looping i from
	/// 0 to Length - 1 reach every column.
	/// </summary>
	public int Length { get { return 4; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	
	public string GetStringDataByIndex(int index)
	{
		string strValue = String.Empty;
		// Indexes outside 0 to 3 match no case and return String.Empty rather than throwing.
		switch(index) {
		case 0: strValue = _ATK_ENEMY.ToString(); break;
		case 1: strValue = _ADD_HP.ToString(); break;
		case 2: strValue = _DEF.ToString(); break;
		case 3: strValue = _STAMINA.ToString(); break;
		}
		return strValue;
	}
	
	public string GetStringData(string colID)
	{
		string strValue = String.Empty;
		// Column names are matched exactly, including case, and any other name returns
		// String.Empty.
		switch (colID)
		{
		case "ATK_ENEMY":  strValue = _ATK_ENEMY.ToString(); break;
		case "ADD_HP":  strValue = _ADD_HP.ToString(); break;
		case "DEF":  strValue = _DEF.ToString(); break;
		case "STAMINA":  strValue = _STAMINA.ToString(); break;
		}
		return strValue;
	}

	/// <summary>
	/// For DATA0 of SkillUpData this yields "{ATK_ENEMY : 4} {ADD_HP : 32} {DEF : 8} {STAMINA :
	/// 400} ", including the trailing space.
	/// </summary>
	public override string ToString()
	{
		string strValue = string.Empty;
		strValue += "{ATK_ENEMY : " + _ATK_ENEMY.ToString() + "} ";
		strValue += "{ADD_HP : " + _ADD_HP.ToString() + "} ";
		strValue += "{DEF : " + _DEF.ToString() + "} ";
		strValue += "{STAMINA : " + _STAMINA.ToString() + "} ";
		return strValue;
	}

}

} // namespace
