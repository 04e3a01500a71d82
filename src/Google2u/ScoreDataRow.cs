// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u {
[System.Serializable]
public class ScoreDataRow : IGoogle2uRow
{
	public int _SCORE_BONUS;
	
	private static Dictionary<string, int> m_newcolumnHeaders;
	
	public ScoreDataRow(string __ID, string __SCORE_BONUS)
	{
		int int_SCORE_BONUS;
		// Parsed with the invariant culture, so "1,000" style input is read the same on any
		// locale.
		if (int.TryParse(__SCORE_BONUS, NumberStyles.Any, CultureInfo.InvariantCulture, out int_SCORE_BONUS)) {
			_SCORE_BONUS = int_SCORE_BONUS;
		} else {
			// On a failed parse the bonus stays 0 and only an error is logged.
			Debug.LogError("Failed To Convert _SCORE_BONUS string: " + __SCORE_BONUS + " to int");
		}
	}
	
	public int Length { get { return 1; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	
	public string GetStringDataByIndex(int index)
	{
		string strValue = String.Empty;
		switch(index) {
		// Out-of-range indexes return an empty string.
		case 0: strValue = _SCORE_BONUS.ToString(); break;
		}
		return strValue;
	}
	
	public string GetStringData(string colID)
	{
		string strValue = String.Empty;
		switch (colID)
		{
		// Unknown or differently cased column names yield an empty string.
		case "SCORE_BONUS":  strValue = _SCORE_BONUS.ToString(); break;
		}
		return strValue;
	}

	public override string ToString()
	{
		string strValue = string.Empty;
		strValue += "{SCORE_BONUS : " + _SCORE_BONUS.ToString() + "} ";
		return strValue;
	}

}

} // namespace
