// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u {
[System.Serializable]
public class MainGameDataRow : IGoogle2uRow
{
	public int _DATA_VALUE_INT;
	public float _DATA_VALUE_FLOAT;
	
	public MainGameDataRow(string __ID, string __DATA_VALUE_INT, string __DATA_VALUE_FLOAT)
	{
		int int_DATA_VALUE_INT;
		if (int.TryParse(__DATA_VALUE_INT, NumberStyles.Any, CultureInfo.InvariantCulture, out int_DATA_VALUE_INT)) {
			_DATA_VALUE_INT = int_DATA_VALUE_INT;
		} else {
			Debug.LogError("Failed To Convert _DATA_VALUE_INT string: " + __DATA_VALUE_INT + " to int");
		}
		float float_DATA_VALUE_FLOAT;
		if (float.TryParse(__DATA_VALUE_FLOAT, NumberStyles.Any, CultureInfo.InvariantCulture, out float_DATA_VALUE_FLOAT)) {
			_DATA_VALUE_FLOAT = float_DATA_VALUE_FLOAT;
		} else {
			Debug.LogError("Failed To Convert _DATA_VALUE_FLOAT string: " + __DATA_VALUE_FLOAT + " to float");
		}
	}
	
	public int Length { get { return 2; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	
	public string GetStringDataByIndex(int index)
	{
		string KeyName = String.Empty;
		switch(index) {
		case 0: KeyName = _DATA_VALUE_INT.ToString(); break;
		case 1: KeyName = _DATA_VALUE_FLOAT.ToString(); break;
		}
		return KeyName;
	}
	
	public string GetStringData(string colID)
	{
		string KeyName = String.Empty;
		switch (colID)
		{
		case "DATA_VALUE_INT":  KeyName = _DATA_VALUE_INT.ToString(); break;
		case "DATA_VALUE_FLOAT":  KeyName = _DATA_VALUE_FLOAT.ToString(); break;
		}
		return KeyName;
	}

	public override string ToString()
	{
		string strValue = string.Empty;
		strValue += "{DATA_VALUE_INT : " + _DATA_VALUE_INT.ToString() + "} ";
		strValue += "{DATA_VALUE_FLOAT : " + _DATA_VALUE_FLOAT.ToString() + "} ";
		return strValue;
	}

}

} // namespace
