// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u {
[System.Serializable]
public class SkillUpScoreDataRow : IGoogle2uRow
{
	public int _LEVELUP_SCORE;
	public int _START_HP;
	
	private static Dictionary<string, int> m_newcolumnHeaders;
	
	/// <summary>
	/// The ID argument is unused; the row's position in the list is its key.
	/// </summary>
	public SkillUpScoreDataRow(string __ID, string __LEVELUP_SCORE, string __START_HP)
	{
		int int_LEVELUP_SCORE;
		if (int.TryParse(__LEVELUP_SCORE, NumberStyles.Any, CultureInfo.InvariantCulture, out int_LEVELUP_SCORE)) {
			_LEVELUP_SCORE = int_LEVELUP_SCORE;
		} else {
			// A failed parse leaves LEVELUP_SCORE at 0, the same value row DATA0 holds.
			Debug.LogError("Failed To Convert _LEVELUP_SCORE string: " + __LEVELUP_SCORE + " to int");
		}
		int int_START_HP;
		if (int.TryParse(__START_HP, NumberStyles.Any, CultureInfo.InvariantCulture, out int_START_HP)) {
			_START_HP = int_START_HP;
		} else {
			Debug.LogError("Failed To Convert _START_HP string: " + __START_HP + " to int");
		}
	}
	
	/// <summary>
	/// Two columns, index 0 LEVELUP_SCORE and index 1 START_HP, matching the switch below.
	/// </summary>
	public int Length { get { return 2; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	
	public string GetStringDataByIndex(int index)
	{
		string strValue = String.Empty;
		switch(index) {
		case 0: strValue = _LEVELUP_SCORE.ToString(); break;
		case 1: strValue = _START_HP.ToString(); break;
		}
		return strValue;
	}
	
	public string GetStringData(string colID)
	{
		string strValue = String.Empty;
		switch (colID)
		{
		case "LEVELUP_SCORE":  strValue = _LEVELUP_SCORE.ToString(); break;
		case "START_HP":  strValue = _START_HP.ToString(); break;
		}
		return strValue;
	}

	public override string ToString()
	{
		string strValue = string.Empty;
		strValue += "{LEVELUP_SCORE : " + _LEVELUP_SCORE.ToString() + "} ";
		strValue += "{START_HP : " + _START_HP.ToString() + "} ";
		return strValue;
	}

}

} // namespace
