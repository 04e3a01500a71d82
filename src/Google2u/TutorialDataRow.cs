// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u {
[System.Serializable]
public class TutorialDataRow : IGoogle2uRow
{
	public int _EVENT_ID;
	public int _EVENT_LEN;
	public int _TEXT_ID;
	
	public TutorialDataRow(string __ID, string __EVENT_ID, string __EVENT_LEN, string __TEXT_ID)
	{
		int int_EVENT_ID;
		if (int.TryParse(__EVENT_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out int_EVENT_ID)) {
			_EVENT_ID = int_EVENT_ID;
		} else {
			Debug.LogError("Failed To Convert _EVENT_ID string: " + __EVENT_ID + " to int");
		}
		int int_EVENT_LEN;
		if (int.TryParse(__EVENT_LEN, NumberStyles.Any, CultureInfo.InvariantCulture, out int_EVENT_LEN)) {
			_EVENT_LEN = int_EVENT_LEN;
		} else {
			Debug.LogError("Failed To Convert _EVENT_LEN string: " + __EVENT_LEN + " to int");
		}
		int int_TEXT_ID;
		if (int.TryParse(__TEXT_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out int_TEXT_ID)) {
			_TEXT_ID = int_TEXT_ID;
		} else {
			Debug.LogError("Failed To Convert _TEXT_ID string: " + __TEXT_ID + " to int");
		}
	}
	
	public int Length { get { return 3; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	
	public string GetStringDataByIndex(int index)
	{
		string KeyName = String.Empty;
		switch(index) {
		case 0: KeyName = _EVENT_ID.ToString(); break;
		case 1: KeyName = _EVENT_LEN.ToString(); break;
		case 2: KeyName = _TEXT_ID.ToString(); break;
		}
		return KeyName;
	}
	
	public string GetStringData(string colID)
	{
		string KeyName = String.Empty;
		switch (colID)
		{
		case "EVENT_ID":  KeyName = _EVENT_ID.ToString(); break;
		case "EVENT_LEN":  KeyName = _EVENT_LEN.ToString(); break;
		case "TEXT_ID":  KeyName = _TEXT_ID.ToString(); break;
		}
		return KeyName;
	}

	public override string ToString()
	{
		string strValue = string.Empty;
		strValue += "{EVENT_ID : " + _EVENT_ID.ToString() + "} ";
		strValue += "{EVENT_LEN : " + _EVENT_LEN.ToString() + "} ";
		strValue += "{TEXT_ID : " + _TEXT_ID.ToString() + "} ";
		return strValue;
	}

}

} // namespace
