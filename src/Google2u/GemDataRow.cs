/*
 * Holds one row of seventeen tuning values: twelve ints and five floats, each converted from a
 * string once in the constructor. The values are read back as text in three ways: by column index,
 * by column name, or all together through ToString. If a string fails to parse, the error is
 * logged and that field keeps its default of 0 or 0f, so construction still finishes. GemData
 * builds the single row and passes an ID string first, but the ID is not kept here.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Collections.Generic;
 
 
namespace Google2u
{
	//Using [System.Serializable] so that the row can be serialized by Unity
	[System.Serializable]
	public class GemDataRow:IGoogle2uRow
	{
 
	
    /// <summary>
    /// Public so Unity can serialize it. It is column index 0 in GetStringDataByIndex and column
    /// name EQUIP_MAX, without the underscore, in GetStringData.
    /// </summary>
    public int _EQUIP_MAX;

    /// <summary>
    /// The column name is spelled INVENTRY_MAX in both lookups, so a caller asking GetStringData
    /// for INVENTORY_MAX gets an empty string.
    /// </summary>
    public int _INVENTRY_MAX;

    public int _ENHANCE_SLOT_MIN;

    public int _ENHANCE_SLOT_MAX;

    /// <summary>
    /// Five columns are floats and parsed with float.TryParse: ENHANCE_RATE, SUCCESS_RATE_GEM_B,
    /// SUCCESS_RATE_GEM_M, CUTIN_WAIT_TIME and EFFECT_WAIT_TIME. The other twelve are ints.
    /// </summary>
    public float _ENHANCE_RATE;

    public int _BUY_PRICE;

    public int _SELL_PRICE;

    public float _SUCCESS_RATE_GEM_B;

    public float _SUCCESS_RATE_GEM_M;

    public float _CUTIN_WAIT_TIME;

    public float _EFFECT_WAIT_TIME;

    public int _EQUIP_ADD;

    public int _EQUIP_BUY_PRICE;

    public int _EQUIP_BUY_MAX;

    public int _INVENTORY_ADD;

    public int _INVENTORY_BUY_PRICE;

    public int _INVENTORY_BUY_MAX;
	 
	static Dictionary<string,int> listColumn;
	 
	
	/// <summary>
	/// The first parameter is the row ID and is not stored, so argument n+1 fills column index n.
	/// In the row GemData builds, the sixth argument "0.9" becomes _ENHANCE_RATE, which reads back
	/// at index 4.
	/// </summary>
	public GemDataRow(string __ID,		string __EQUIP_MAX
,		string __INVENTRY_MAX
,		string __ENHANCE_SLOT_MIN
,		string __ENHANCE_SLOT_MAX
,		string __ENHANCE_RATE
,		string __BUY_PRICE
,		string __SELL_PRICE
,		string __SUCCESS_RATE_GEM_B
,		string __SUCCESS_RATE_GEM_M
,		string __CUTIN_WAIT_TIME
,		string __EFFECT_WAIT_TIME
,		string __EQUIP_ADD
,		string __EQUIP_BUY_PRICE
,		string __EQUIP_BUY_MAX
,		string __INVENTORY_ADD
,		string __INVENTORY_BUY_PRICE
,		string __INVENTORY_BUY_MAX
){
		
		 
				// Every conversion below follows the same pattern. TryParse uses NumberStyles.Any
				// and the invariant culture, so the dot is the decimal separator on every device
				// locale. On failure, including a null or empty string, the error is logged, no
				// exception escapes, and the field stays 0.
				int value_EQUIP_MAX;
				// NumberStyles.Any lets an int column accept a sign, thousands separators and a
				// decimal point with a zero fraction. For example, "3.0" gives 3, while "3.5"
				// fails and is logged.
				if(int.TryParse(__EQUIP_MAX, NumberStyles.Any, CultureInfo.InvariantCulture, out value_EQUIP_MAX)){ 
					_EQUIP_MAX = value_EQUIP_MAX;
				} else{
					Debug.LogError("Failed To Convert _EQUIP_MAX string: " + __EQUIP_MAX + " to int");
				}	
		 
				int value_INVENTRY_MAX;
				if(int.TryParse(__INVENTRY_MAX, NumberStyles.Any, CultureInfo.InvariantCulture, out value_INVENTRY_MAX)){ 
					_INVENTRY_MAX = value_INVENTRY_MAX;
				} else{
					Debug.LogError("Failed To Convert _INVENTRY_MAX string: " + __INVENTRY_MAX + " to int");
				}	
		 
				int value_ENHANCE_SLOT_MIN;
				if(int.TryParse(__ENHANCE_SLOT_MIN, NumberStyles.Any, CultureInfo.InvariantCulture, out value_ENHANCE_SLOT_MIN)){ 
					_ENHANCE_SLOT_MIN = value_ENHANCE_SLOT_MIN;
				} else{
					Debug.LogError("Failed To Convert _ENHANCE_SLOT_MIN string: " + __ENHANCE_SLOT_MIN + " to int");
				}	
		 
				int value_ENHANCE_SLOT_MAX;
				if(int.TryParse(__ENHANCE_SLOT_MAX, NumberStyles.Any, CultureInfo.InvariantCulture, out value_ENHANCE_SLOT_MAX)){ 
					_ENHANCE_SLOT_MAX = value_ENHANCE_SLOT_MAX;
				} else{
					Debug.LogError("Failed To Convert _ENHANCE_SLOT_MAX string: " + __ENHANCE_SLOT_MAX + " to int");
				}	
		 
				// Parsing to float rounds to single precision, so "0.9" is stored as the nearest
				// float value rather than exactly nine tenths.
				float value_ENHANCE_RATE;
				if(float.TryParse(__ENHANCE_RATE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_ENHANCE_RATE)){ 
					_ENHANCE_RATE = value_ENHANCE_RATE;
				} else{
					Debug.LogError("Failed To Convert _ENHANCE_RATE string: " + __ENHANCE_RATE + " to float");
				}	
		 
				int value_BUY_PRICE;
				if(int.TryParse(__BUY_PRICE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_BUY_PRICE)){ 
					_BUY_PRICE = value_BUY_PRICE;
				} else{
					Debug.LogError("Failed To Convert _BUY_PRICE string: " + __BUY_PRICE + " to int");
				}	
		 
				int value_SELL_PRICE;
				if(int.TryParse(__SELL_PRICE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_SELL_PRICE)){ 
					_SELL_PRICE = value_SELL_PRICE;
				} else{
					Debug.LogError("Failed To Convert _SELL_PRICE string: " + __SELL_PRICE + " to int");
				}	
		 
				float value_SUCCESS_RATE_GEM_B;
				if(float.TryParse(__SUCCESS_RATE_GEM_B, NumberStyles.Any, CultureInfo.InvariantCulture, out value_SUCCESS_RATE_GEM_B)){ 
					_SUCCESS_RATE_GEM_B = value_SUCCESS_RATE_GEM_B;
				} else{
					Debug.LogError("Failed To Convert _SUCCESS_RATE_GEM_B string: " + __SUCCESS_RATE_GEM_B + " to float");
				}	
		 
				float value_SUCCESS_RATE_GEM_M;
				if(float.TryParse(__SUCCESS_RATE_GEM_M, NumberStyles.Any, CultureInfo.InvariantCulture, out value_SUCCESS_RATE_GEM_M)){ 
					_SUCCESS_RATE_GEM_M = value_SUCCESS_RATE_GEM_M;
				} else{
					Debug.LogError("Failed To Convert _SUCCESS_RATE_GEM_M string: " + __SUCCESS_RATE_GEM_M + " to float");
				}	
		 
				float value_CUTIN_WAIT_TIME;
				if(float.TryParse(__CUTIN_WAIT_TIME, NumberStyles.Any, CultureInfo.InvariantCulture, out value_CUTIN_WAIT_TIME)){ 
					_CUTIN_WAIT_TIME = value_CUTIN_WAIT_TIME;
				} else{
					Debug.LogError("Failed To Convert _CUTIN_WAIT_TIME string: " + __CUTIN_WAIT_TIME + " to float");
				}	
		 
				float value_EFFECT_WAIT_TIME;
				if(float.TryParse(__EFFECT_WAIT_TIME, NumberStyles.Any, CultureInfo.InvariantCulture, out value_EFFECT_WAIT_TIME)){ 
					_EFFECT_WAIT_TIME = value_EFFECT_WAIT_TIME;
				} else{
					Debug.LogError("Failed To Convert _EFFECT_WAIT_TIME string: " + __EFFECT_WAIT_TIME + " to float");
				}	
		 
				int value_EQUIP_ADD;
				if(int.TryParse(__EQUIP_ADD, NumberStyles.Any, CultureInfo.InvariantCulture, out value_EQUIP_ADD)){ 
					_EQUIP_ADD = value_EQUIP_ADD;
				} else{
					Debug.LogError("Failed To Convert _EQUIP_ADD string: " + __EQUIP_ADD + " to int");
				}	
		 
				int value_EQUIP_BUY_PRICE;
				if(int.TryParse(__EQUIP_BUY_PRICE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_EQUIP_BUY_PRICE)){ 
					_EQUIP_BUY_PRICE = value_EQUIP_BUY_PRICE;
				} else{
					Debug.LogError("Failed To Convert _EQUIP_BUY_PRICE string: " + __EQUIP_BUY_PRICE + " to int");
				}	
		 
				int value_EQUIP_BUY_MAX;
				if(int.TryParse(__EQUIP_BUY_MAX, NumberStyles.Any, CultureInfo.InvariantCulture, out value_EQUIP_BUY_MAX)){ 
					_EQUIP_BUY_MAX = value_EQUIP_BUY_MAX;
				} else{
					Debug.LogError("Failed To Convert _EQUIP_BUY_MAX string: " + __EQUIP_BUY_MAX + " to int");
				}	
		 
				int value_INVENTORY_ADD;
				if(int.TryParse(__INVENTORY_ADD, NumberStyles.Any, CultureInfo.InvariantCulture, out value_INVENTORY_ADD)){ 
					_INVENTORY_ADD = value_INVENTORY_ADD;
				} else{
					Debug.LogError("Failed To Convert _INVENTORY_ADD string: " + __INVENTORY_ADD + " to int");
				}	
		 
				int value_INVENTORY_BUY_PRICE;
				if(int.TryParse(__INVENTORY_BUY_PRICE, NumberStyles.Any, CultureInfo.InvariantCulture, out value_INVENTORY_BUY_PRICE)){ 
					_INVENTORY_BUY_PRICE = value_INVENTORY_BUY_PRICE;
				} else{
					Debug.LogError("Failed To Convert _INVENTORY_BUY_PRICE string: " + __INVENTORY_BUY_PRICE + " to int");
				}	
		 
				int value_INVENTORY_BUY_MAX;
				if(int.TryParse(__INVENTORY_BUY_MAX, NumberStyles.Any, CultureInfo.InvariantCulture, out value_INVENTORY_BUY_MAX)){ 
					_INVENTORY_BUY_MAX = value_INVENTORY_BUY_MAX;
				} else{
					Debug.LogError("Failed To Convert _INVENTORY_BUY_MAX string: " + __INVENTORY_BUY_MAX + " to int");
				}	
	}
	 
	/// <summary>
	/// Must equal the number of cases in GetStringDataByIndex (0 through 16), because callers that
	/// loop from 0 to Length-1 read every column through the indexer.
	/// </summary>
	public int Length
	{
		get{ return 17; }
	}
	
	/// <summary>
	/// Index access goes straight to GetStringDataByIndex, so it always yields text, never the
	/// typed field.
	/// </summary>
	public string this[int i]
	{
		get{
			return GetStringDataByIndex(i);
		}
	}
	
	/// <summary>
	/// Index order follows the field declaration order. A negative index or one of 17 or above
	/// matches no case and returns string.Empty instead of throwing.
	/// </summary>
	public string GetStringDataByIndex(int index){
		string returnString = string.Empty;
		switch(index){
		case 0:
			returnString = _EQUIP_MAX.ToString();
			break;
		case 1:
			returnString = _INVENTRY_MAX.ToString();
			break;
		case 2:
			returnString = _ENHANCE_SLOT_MIN.ToString();
			break;
		case 3:
			returnString = _ENHANCE_SLOT_MAX.ToString();
			break;
		case 4:
			// Numbers are formatted with ToString() under the current culture, unlike the
			// invariant parse in the constructor. On a comma-decimal locale, 0.9 comes back as
			// "0,9".
			returnString = _ENHANCE_RATE.ToString();
			break;
		case 5:
			returnString = _BUY_PRICE.ToString();
			break;
		case 6:
			returnString = _SELL_PRICE.ToString();
			break;
		case 7:
			returnString = _SUCCESS_RATE_GEM_B.ToString();
			break;
		case 8:
			returnString = _SUCCESS_RATE_GEM_M.ToString();
			break;
		case 9:
			returnString = _CUTIN_WAIT_TIME.ToString();
			break;
		case 10:
			returnString = _EFFECT_WAIT_TIME.ToString();
			break;
		case 11:
			returnString = _EQUIP_ADD.ToString();
			break;
		case 12:
			returnString = _EQUIP_BUY_PRICE.ToString();
			break;
		case 13:
			returnString = _EQUIP_BUY_MAX.ToString();
			break;
		case 14:
			returnString = _INVENTORY_ADD.ToString();
			break;
		case 15:
			returnString = _INVENTORY_BUY_PRICE.ToString();
			break;
		case 16:
			returnString = _INVENTORY_BUY_MAX.ToString();
			break;
		}
		return returnString;
	}
	
	/// <summary>
	/// Matches the column name without its leading underscore, and the match is case-sensitive. An
	/// unknown or null name matches no case and returns string.Empty. For example,
	/// GetStringData("EQUIP_MAX") on GemData's row returns "3".
	/// </summary>
	public string GetStringData(string colID){
		string returnString = string.Empty;
		switch(colID){
		case "EQUIP_MAX":
			returnString = _EQUIP_MAX.ToString();
			break;
		case "INVENTRY_MAX":
			returnString = _INVENTRY_MAX.ToString();
			break;
		case "ENHANCE_SLOT_MIN":
			returnString = _ENHANCE_SLOT_MIN.ToString();
			break;
		case "ENHANCE_SLOT_MAX":
			returnString = _ENHANCE_SLOT_MAX.ToString();
			break;
		case "ENHANCE_RATE":
			returnString = _ENHANCE_RATE.ToString();
			break;
		case "BUY_PRICE":
			returnString = _BUY_PRICE.ToString();
			break;
		case "SELL_PRICE":
			returnString = _SELL_PRICE.ToString();
			break;
		case "SUCCESS_RATE_GEM_B":
			returnString = _SUCCESS_RATE_GEM_B.ToString();
			break;
		case "SUCCESS_RATE_GEM_M":
			returnString = _SUCCESS_RATE_GEM_M.ToString();
			break;
		case "CUTIN_WAIT_TIME":
			returnString = _CUTIN_WAIT_TIME.ToString();
			break;
		case "EFFECT_WAIT_TIME":
			returnString = _EFFECT_WAIT_TIME.ToString();
			break;
		case "EQUIP_ADD":
			returnString = _EQUIP_ADD.ToString();
			break;
		case "EQUIP_BUY_PRICE":
			returnString = _EQUIP_BUY_PRICE.ToString();
			break;
		case "EQUIP_BUY_MAX":
			returnString = _EQUIP_BUY_MAX.ToString();
			break;
		case "INVENTORY_ADD":
			returnString = _INVENTORY_ADD.ToString();
			break;
		case "INVENTORY_BUY_PRICE":
			returnString = _INVENTORY_BUY_PRICE.ToString();
			break;
		case "INVENTORY_BUY_MAX":
			returnString = _INVENTORY_BUY_MAX.ToString();
			break;
		}
		return returnString;
	}	
	 
	/// <summary>
	/// Appends "{NAME : value} " for each of the seventeen columns in index order, so the result
	/// ends with a trailing space. The numbers are formatted under the current culture.
	/// </summary>
	public override string ToString(){
		string returnString = string.Empty;
		returnString += "{EQUIP_MAX : "+_EQUIP_MAX.ToString()+"} ";
		returnString += "{INVENTRY_MAX : "+_INVENTRY_MAX.ToString()+"} ";
		returnString += "{ENHANCE_SLOT_MIN : "+_ENHANCE_SLOT_MIN.ToString()+"} ";
		returnString += "{ENHANCE_SLOT_MAX : "+_ENHANCE_SLOT_MAX.ToString()+"} ";
		returnString += "{ENHANCE_RATE : "+_ENHANCE_RATE.ToString()+"} ";
		returnString += "{BUY_PRICE : "+_BUY_PRICE.ToString()+"} ";
		returnString += "{SELL_PRICE : "+_SELL_PRICE.ToString()+"} ";
		returnString += "{SUCCESS_RATE_GEM_B : "+_SUCCESS_RATE_GEM_B.ToString()+"} ";
		returnString += "{SUCCESS_RATE_GEM_M : "+_SUCCESS_RATE_GEM_M.ToString()+"} ";
		returnString += "{CUTIN_WAIT_TIME : "+_CUTIN_WAIT_TIME.ToString()+"} ";
		returnString += "{EFFECT_WAIT_TIME : "+_EFFECT_WAIT_TIME.ToString()+"} ";
		returnString += "{EQUIP_ADD : "+_EQUIP_ADD.ToString()+"} ";
		returnString += "{EQUIP_BUY_PRICE : "+_EQUIP_BUY_PRICE.ToString()+"} ";
		returnString += "{EQUIP_BUY_MAX : "+_EQUIP_BUY_MAX.ToString()+"} ";
		returnString += "{INVENTORY_ADD : "+_INVENTORY_ADD.ToString()+"} ";
		returnString += "{INVENTORY_BUY_PRICE : "+_INVENTORY_BUY_PRICE.ToString()+"} ";
		returnString += "{INVENTORY_BUY_MAX : "+_INVENTORY_BUY_MAX.ToString()+"} ";
		return returnString;
	}
	
	
	}
}
