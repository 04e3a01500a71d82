/*
 * Holds one row of three values: an int type, a float type value and an int rate, each parsed from
 * a string in the constructor. The values are read back as text by index, by column name or all
 * together. A value that fails to parse is logged and left at 0.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Collections.Generic;
 
 
namespace Google2u
{
	//Using [System.Serializable] so that the row can be serialized by Unity
	[System.Serializable]
	public class GemEnhanceDataRow:IGoogle2uRow
	{
 
	
    public int _TYPE;

    public float _TYPE_DATA;

    public int _RATE;
	 
	static Dictionary<string,int> listColumn;
	 
	
	/// <summary>
	/// The ID argument is not stored. NumberStyles.Any accepts a leading sign, so GemEnhanceData's
	/// row ("6", "-1", "300") gives _TYPE 6, _TYPE_DATA -1f and _RATE 300.
	/// </summary>
	public GemEnhanceDataRow(string __ID,		string __TYPE
,		string __TYPE_DATA
,		string __RATE
){
		
		 
				int value_TYPE;
				if(int.TryParse(__TYPE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_TYPE)){ 
					_TYPE = value_TYPE;
				} else{
					Debug.LogError("Failed To Convert _TYPE string: " + __TYPE + " to int");
				}	
		 
				float value_TYPE_DATA;
				if(float.TryParse(__TYPE_DATA, NumberStyles.Any, CultureInfo.InvariantCulture, out value_TYPE_DATA)){ 
					_TYPE_DATA = value_TYPE_DATA;
				} else{
					Debug.LogError("Failed To Convert _TYPE_DATA string: " + __TYPE_DATA + " to float");
				}	
		 
				int value_RATE;
				if(int.TryParse(__RATE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_RATE)){ 
					_RATE = value_RATE;
				} else{
					Debug.LogError("Failed To Convert _RATE string: " + __RATE + " to int");
				}	
	}
	 
	public int Length
	{
		get{ return 3; }
	}
	
	public string this[int i]
	{
		get{
			return GetStringDataByIndex(i);
		}
	}
	
	/// <summary>
	/// Indexes 0 to 2 map to TYPE, TYPE_DATA and RATE, matching Length. Any other index returns
	/// string.Empty.
	/// </summary>
	public string GetStringDataByIndex(int index){
		string returnString = string.Empty;
		switch(index){
		case 0:
			returnString = _TYPE.ToString();
			break;
		case 1:
			returnString = _TYPE_DATA.ToString();
			break;
		case 2:
			returnString = _RATE.ToString();
			break;
		}
		return returnString;
	}
	
	public string GetStringData(string colID){
		string returnString = string.Empty;
		switch(colID){
		case "TYPE":
			returnString = _TYPE.ToString();
			break;
		case "TYPE_DATA":
			returnString = _TYPE_DATA.ToString();
			break;
		case "RATE":
			returnString = _RATE.ToString();
			break;
		}
		return returnString;
	}	
	 
	public override string ToString(){
		string returnString = string.Empty;
		returnString += "{TYPE : "+_TYPE.ToString()+"} ";
		returnString += "{TYPE_DATA : "+_TYPE_DATA.ToString()+"} ";
		returnString += "{RATE : "+_RATE.ToString()+"} ";
		return returnString;
	}
	
	
	}
}
