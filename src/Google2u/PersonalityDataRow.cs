// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u {
[System.Serializable]
public class PersonalityDataRow : IGoogle2uRow
{
	public int _TYPE_DATA;
	
	private static Dictionary<string, int> m_newcolumnHeaders;
	
	public PersonalityDataRow(string __ID, string __TYPE_DATA)
	{
		int int_TYPE_DATA;
		// Parsing uses the invariant culture with NumberStyles.Any, so signs, thousands separators
		// and surrounding spaces are accepted the same on every device locale.
		if (int.TryParse(__TYPE_DATA, NumberStyles.Any, CultureInfo.InvariantCulture, out int_TYPE_DATA)) {
			_TYPE_DATA = int_TYPE_DATA;
		} else {
			// A failed parse only logs; the field keeps its default of 0 and construction still
			// succeeds.
			Debug.LogError("Failed To Convert _TYPE_DATA string: " + __TYPE_DATA + " to int");
		}
	}
	
	public int Length { get { return 1; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	
	public string GetStringDataByIndex(int index)
	{
		string strValue = String.Empty;
		switch(index) {
		// Index 0 is the only column; any other index returns an empty string rather than
		// throwing.
		case 0: strValue = _TYPE_DATA.ToString(); break;
		}
		return strValue;
	}
	
	public string GetStringData(string colID)
	{
		string strValue = String.Empty;
		switch (colID)
		{
		// Column names are matched case-sensitively, and an unknown name returns an empty string.
		case "TYPE_DATA":  strValue = _TYPE_DATA.ToString(); break;
		}
		return strValue;
	}

	public override string ToString()
	{
		string strValue = string.Empty;
		strValue += "{TYPE_DATA : " + _TYPE_DATA.ToString() + "} ";
		return strValue;
	}

}

} // namespace
