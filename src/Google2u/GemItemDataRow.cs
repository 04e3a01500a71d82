/*
 * Holds one row of ten columns: eight numbers parsed from strings and two text columns stored
 * trimmed. The constructor fills each field once. A numeric string that fails to parse is logged
 * and leaves its field at 0, while the two text columns are stored without further checks. Values
 * are read back as text through a column index, a column name or ToString, all in declaration
 * order.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Collections.Generic;
 
 
namespace Google2u
{
	//Using [System.Serializable] so that the row can be serialized by Unity
	[System.Serializable]
	public class GemItemDataRow:IGoogle2uRow
	{
 
	
    public int _TYPE;

    public float _TYPE_DATA_MIN;

    public float _TYPE_DATA_MAX;

    public float _TIME;

    public int _RECAST_VALUE;

    public int _RARE;

    public int _RATE;

    public string _GEM_ICON;

    public string _GEM_EFFECT;

    public int _SE_ID;
	 
	static Dictionary<string,int> listColumn;
	 
	
	/// <summary>
	/// The ID argument is not stored. __GEM_ICON and __GEM_EFFECT are trimmed of surrounding
	/// whitespace rather than parsed. Calling Trim on a null argument throws
	/// NullReferenceException, whereas a null numeric string only makes TryParse fail and log.
	/// </summary>
	public GemItemDataRow(string __ID,		string __TYPE
,		string __TYPE_DATA_MIN
,		string __TYPE_DATA_MAX
,		string __TIME
,		string __RECAST_VALUE
,		string __RARE
,		string __RATE
,		string __GEM_ICON
,		string __GEM_EFFECT
,		string __SE_ID
){
		
		 
				int value_TYPE;
				if(int.TryParse(__TYPE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_TYPE)){ 
					_TYPE = value_TYPE;
				} else{
					Debug.LogError("Failed To Convert _TYPE string: " + __TYPE + " to int");
				}	
		 
				// TYPE_DATA_MIN, TYPE_DATA_MAX and TIME are parsed as floats under the invariant
				// culture, so a dot is the decimal separator on every device.
				float value_TYPE_DATA_MIN;
				if(float.TryParse(__TYPE_DATA_MIN, NumberStyles.Any, CultureInfo.InvariantCulture, out value_TYPE_DATA_MIN)){ 
					_TYPE_DATA_MIN = value_TYPE_DATA_MIN;
				} else{
					Debug.LogError("Failed To Convert _TYPE_DATA_MIN string: " + __TYPE_DATA_MIN + " to float");
				}	
		 
				float value_TYPE_DATA_MAX;
				if(float.TryParse(__TYPE_DATA_MAX, NumberStyles.Any, CultureInfo.InvariantCulture, out value_TYPE_DATA_MAX)){ 
					_TYPE_DATA_MAX = value_TYPE_DATA_MAX;
				} else{
					Debug.LogError("Failed To Convert _TYPE_DATA_MAX string: " + __TYPE_DATA_MAX + " to float");
				}	
		 
				float value_TIME;
				if(float.TryParse(__TIME, NumberStyles.Any, CultureInfo.InvariantCulture, out value_TIME)){ 
					_TIME = value_TIME;
				} else{
					Debug.LogError("Failed To Convert _TIME string: " + __TIME + " to float");
				}	
		 
				int value_RECAST_VALUE;
				if(int.TryParse(__RECAST_VALUE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_RECAST_VALUE)){ 
					_RECAST_VALUE = value_RECAST_VALUE;
				} else{
					Debug.LogError("Failed To Convert _RECAST_VALUE string: " + __RECAST_VALUE + " to int");
				}	
		 
				int value_RARE;
				if(int.TryParse(__RARE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_RARE)){ 
					_RARE = value_RARE;
				} else{
					Debug.LogError("Failed To Convert _RARE string: " + __RARE + " to int");
				}	
		 
				int value_RATE;
				if(int.TryParse(__RATE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_RATE)){ 
					_RATE = value_RATE;
				} else{
					Debug.LogError("Failed To Convert _RATE string: " + __RATE + " to int");
				}	
			//trim any whitespace
		 	_GEM_ICON = __GEM_ICON.Trim();
 
 
			//trim any whitespace
		 	_GEM_EFFECT = __GEM_EFFECT.Trim();
 
			 
				// SE_ID is parsed like the other ints, after the two text columns, and is the last
				// column at index 9.
				int value_SE_ID;
				if(int.TryParse(__SE_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out value_SE_ID)){ 
					_SE_ID = value_SE_ID;
				} else{
					Debug.LogError("Failed To Convert _SE_ID string: " + __SE_ID + " to int");
				}	
	}
	 
	/// <summary>
	/// Ten columns, matching indexes 0 to 9 in GetStringDataByIndex. The ID is not counted.
	/// </summary>
	public int Length
	{
		get{ return 10; }
	}
	
	public string this[int i]
	{
		get{
			return GetStringDataByIndex(i);
		}
	}
	
	/// <summary>
	/// Any index outside 0 to 9 returns string.Empty. Indexes 7 and 8 return the stored trimmed
	/// strings, since string.ToString returns the same text.
	/// </summary>
	public string GetStringDataByIndex(int index){
		string returnString = string.Empty;
		switch(index){
		case 0:
			returnString = _TYPE.ToString();
			break;
		case 1:
			returnString = _TYPE_DATA_MIN.ToString();
			break;
		case 2:
			returnString = _TYPE_DATA_MAX.ToString();
			break;
		case 3:
			returnString = _TIME.ToString();
			break;
		case 4:
			returnString = _RECAST_VALUE.ToString();
			break;
		case 5:
			returnString = _RARE.ToString();
			break;
		case 6:
			returnString = _RATE.ToString();
			break;
		case 7:
			returnString = _GEM_ICON.ToString();
			break;
		case 8:
			returnString = _GEM_EFFECT.ToString();
			break;
		case 9:
			returnString = _SE_ID.ToString();
			break;
		}
		return returnString;
	}
	
	/// <summary>
	/// Matches the column name without its leading underscore, and the match is case-sensitive. An
	/// unknown or null name returns string.Empty. "GEM_ICON" returns the trimmed text exactly as
	/// stored.
	/// </summary>
	public string GetStringData(string colID){
		string returnString = string.Empty;
		switch(colID){
		case "TYPE":
			returnString = _TYPE.ToString();
			break;
		case "TYPE_DATA_MIN":
			returnString = _TYPE_DATA_MIN.ToString();
			break;
		case "TYPE_DATA_MAX":
			returnString = _TYPE_DATA_MAX.ToString();
			break;
		case "TIME":
			returnString = _TIME.ToString();
			break;
		case "RECAST_VALUE":
			returnString = _RECAST_VALUE.ToString();
			break;
		case "RARE":
			returnString = _RARE.ToString();
			break;
		case "RATE":
			returnString = _RATE.ToString();
			break;
		case "GEM_ICON":
			returnString = _GEM_ICON.ToString();
			break;
		case "GEM_EFFECT":
			returnString = _GEM_EFFECT.ToString();
			break;
		case "SE_ID":
			returnString = _SE_ID.ToString();
			break;
		}
		return returnString;
	}	
	 
	/// <summary>
	/// Appends "{NAME : value} " for all ten columns in index order, so the result ends with a
	/// trailing space. Numbers are formatted under the current culture, while the constructor
	/// parsed them under the invariant culture.
	/// </summary>
	public override string ToString(){
		string returnString = string.Empty;
		returnString += "{TYPE : "+_TYPE.ToString()+"} ";
		returnString += "{TYPE_DATA_MIN : "+_TYPE_DATA_MIN.ToString()+"} ";
		returnString += "{TYPE_DATA_MAX : "+_TYPE_DATA_MAX.ToString()+"} ";
		returnString += "{TIME : "+_TIME.ToString()+"} ";
		returnString += "{RECAST_VALUE : "+_RECAST_VALUE.ToString()+"} ";
		returnString += "{RARE : "+_RARE.ToString()+"} ";
		returnString += "{RATE : "+_RATE.ToString()+"} ";
		returnString += "{GEM_ICON : "+_GEM_ICON.ToString()+"} ";
		returnString += "{GEM_EFFECT : "+_GEM_EFFECT.ToString()+"} ";
		returnString += "{SE_ID : "+_SE_ID.ToString()+"} ";
		return returnString;
	}
	
	
	}
}
