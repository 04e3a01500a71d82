/*
 * Holds a fixed equipment table of 43 rows built into code, where every cell starts as text and is
 * parsed into int, float or trimmed string fields. EquipData builds all rows once in its private
 * constructor and shares them through the singleton Instance. Callers find a row by rowIds value
 * or by name; Enum.Parse turns a name into the list index. EquipDataRow serves its columns as
 * strings by position or by column name through IGoogle2uRow. The order of rowNames, rowIds and
 * the Rows.Add calls must stay aligned, because an enum value is used directly as a list position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	// a Row contains the data for a single row from the given Table
	[System.Serializable]
	public class EquipDataRow : IGoogle2uRow
	{
		/// <summary>
		/// Column 0. It stays 0 when the RARE text fails to parse, because the constructor assigns
		/// it only on success.
		/// </summary>
		public int _RARE;

		/// <summary>
		/// Icon columns are stored trimmed. Where a slot has no icon, the table uses the literal
		/// text "empty" rather than an empty string.
		/// </summary>
		public string _WEAPON_ICON;

		/// <summary>
		/// Column 2 is parsed with the invariant culture, so "12" becomes 12f on any device locale.
		/// </summary>
		public float _WEAPON_DATA;

		public int _WEAPON_STAMINA_DATA;

		public string _ARMOR_ICON;

		public float _ARMOR_DATA;

		public int _ARMOR_STAMINA_DATA;

		public string _RING_ICON;

		public string _RING2_ICON;

		public float _RING_DATA_E_ATK;

		public float _RING_DATA_DEF;

		public int _RING_STAMINA_DATA;

		
		#region HEADERS
		/// <summary>
		/// Maps each column name to its position. These positions match the case numbers in
		/// GetStringDataByIndex and the count of 12 returned by Length, so adding a column means
		/// updating all three together.
		/// </summary>
		private static Dictionary<string, int> headerMap = new Dictionary<string, int>
		{
			{"RARE", 0},
			{"WEAPON_ICON", 1},
			{"WEAPON_DATA", 2},
			{"WEAPON_STAMINA_DATA", 3},
			{"ARMOR_ICON", 4},
			{"ARMOR_DATA", 5},
			{"ARMOR_STAMINA_DATA", 6},
			{"RING_ICON", 7},
			{"RING2_ICON", 8},
			{"RING_DATA_E_ATK", 9},
			{"RING_DATA_DEF", 10},
			{"RING_STAMINA_DATA", 11},
		};
		#endregion

	   	
	   	#region CONSTRUCTORS
	   	/// <summary>
	   	/// Takes every cell as raw text in column order, with the row key first. Each numeric cell
	   	/// is parsed on its own, so one bad cell logs an error and leaves only that field at its
	   	/// default while the other fields still load.
	   	/// </summary>
	   	public EquipDataRow(string
			__ID
			, string __RARE
			, string __WEAPON_ICON
			, string __WEAPON_DATA
			, string __WEAPON_STAMINA_DATA
			, string __ARMOR_ICON
			, string __ARMOR_DATA
			, string __ARMOR_STAMINA_DATA
			, string __RING_ICON
			, string __RING2_ICON
			, string __RING_DATA_E_ATK
			, string __RING_DATA_DEF
			, string __RING_STAMINA_DATA
			)
		{
		int _RARE_out;
		// NumberStyles.Any with InvariantCulture accepts surrounding whitespace, a sign and a '.'
		// decimal point. For an int, "3.0" parses to 3, but "3.5" fails and is logged.
		if (int.TryParse(__RARE, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _RARE_out))
		{
			_RARE = _RARE_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _RARE string: " + __RARE + " to int");
		}
		
		// Trim drops leading and trailing whitespace, so " weapon_0_1 " is stored as "weapon_0_1".
		_WEAPON_ICON 
			= __WEAPON_ICON.Trim();



		// A float cell of "0", as in DATA0's armor column, gives 0f. The result looks the same as
		// a failed parse, and only the logged error tells them apart.
		float _WEAPON_DATA_out;
		if (float.TryParse(__WEAPON_DATA, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _WEAPON_DATA_out))
		{
			_WEAPON_DATA = _WEAPON_DATA_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _WEAPON_DATA string: " + __WEAPON_DATA + " to float");
		}
		// Stamina columns are parsed as integers, so a fractional cell here fails even though the
		// neighbouring float columns would accept it.
		int _WEAPON_STAMINA_DATA_out;
		if (int.TryParse(__WEAPON_STAMINA_DATA, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _WEAPON_STAMINA_DATA_out))
		{
			_WEAPON_STAMINA_DATA = _WEAPON_STAMINA_DATA_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _WEAPON_STAMINA_DATA string: " + __WEAPON_STAMINA_DATA + " to int");
		}
		
		_ARMOR_ICON 
			= __ARMOR_ICON.Trim();



		float _ARMOR_DATA_out;
		if (float.TryParse(__ARMOR_DATA, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _ARMOR_DATA_out))
		{
			_ARMOR_DATA = _ARMOR_DATA_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _ARMOR_DATA string: " + __ARMOR_DATA + " to float");
		}
		int _ARMOR_STAMINA_DATA_out;
		if (int.TryParse(__ARMOR_STAMINA_DATA, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _ARMOR_STAMINA_DATA_out))
		{
			_ARMOR_STAMINA_DATA = _ARMOR_STAMINA_DATA_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _ARMOR_STAMINA_DATA string: " + __ARMOR_STAMINA_DATA + " to int");
		}
		
		// The two ring icon columns are stored independently. Rows from DATA37 onward repeat one
		// RING_ICON value while RING2_ICON keeps changing.
		_RING_ICON 
			= __RING_ICON.Trim();

		_RING2_ICON 
			= __RING2_ICON.Trim();



		float _RING_DATA_E_ATK_out;
		if (float.TryParse(__RING_DATA_E_ATK, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _RING_DATA_E_ATK_out))
		{
			_RING_DATA_E_ATK = _RING_DATA_E_ATK_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _RING_DATA_E_ATK string: " + __RING_DATA_E_ATK + " to float");
		}
		float _RING_DATA_DEF_out;
		if (float.TryParse(__RING_DATA_DEF, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _RING_DATA_DEF_out))
		{
			_RING_DATA_DEF = _RING_DATA_DEF_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _RING_DATA_DEF string: " + __RING_DATA_DEF + " to float");
		}
		int _RING_STAMINA_DATA_out;
		if (int.TryParse(__RING_STAMINA_DATA, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _RING_STAMINA_DATA_out))
		{
			_RING_STAMINA_DATA = _RING_STAMINA_DATA_out;
		}
		else
		{
			Debug.LogError("Failed To Convert _RING_STAMINA_DATA string: " + __RING_STAMINA_DATA + " to int");
		}
	}
	#endregion

	#region INTERFACE_CONFORMANCE
	// this makes working with a generic IGoogle2uRow possible.
	public int Length
	{
		get
		{
			// Must equal the number of positions the indexer serves; cases 0 through 11 give
			// exactly 12.
			return 12;
		}
	}

	// this makes working with a generic IGoogle2uRow possible.
	public string this[int i]
	{
		get
		{
			// Lets generic code read any cell as a string without knowing this row type.
			return GetStringDataByIndex(i);
		}
	}
	#endregion

	#region UTILITY
    public string GetStringDataByIndex(int index)
    {
        // Starting from an empty string means any index outside 0..11, including a negative one,
        // returns "" instead of throwing.
        string retVal = string.Empty;

	 	switch(index)
    	{
			case 0:
                // ToString() without a provider formats with the current culture, unlike the
                // invariant parsing in the constructor. A float with a fraction may therefore show
                // a comma separator on some locales.
                retVal = _RARE.ToString();
            	break;
			case 1:
                retVal = _WEAPON_ICON.ToString();
            	break;
			case 2:
                retVal = _WEAPON_DATA.ToString();
            	break;
			case 3:
                retVal = _WEAPON_STAMINA_DATA.ToString();
            	break;
			case 4:
                retVal = _ARMOR_ICON.ToString();
            	break;
			case 5:
                retVal = _ARMOR_DATA.ToString();
            	break;
			case 6:
                retVal = _ARMOR_STAMINA_DATA.ToString();
            	break;
			case 7:
                retVal = _RING_ICON.ToString();
            	break;
			case 8:
                retVal = _RING2_ICON.ToString();
            	break;
			case 9:
                retVal = _RING_DATA_E_ATK.ToString();
            	break;
			case 10:
                retVal = _RING_DATA_DEF.ToString();
            	break;
			case 11:
                retVal = _RING_STAMINA_DATA.ToString();
            	break;
    	}
    	
        return retVal;
    }

    public string GetStringData(string colID)
    {
        string retVal = string.Empty;

	 	// Matching is exact and case sensitive against the headerMap names, without the leading
	 	// underscore. "rare" or any unknown name returns "".
	 	switch(colID)
    	{
			case "RARE":
	    		retVal = _RARE.ToString();
	    		break;
			case "WEAPON_ICON":
	    		retVal = _WEAPON_ICON.ToString();
	    		break;
			case "WEAPON_DATA":
	    		retVal = _WEAPON_DATA.ToString();
	    		break;
			case "WEAPON_STAMINA_DATA":
	    		retVal = _WEAPON_STAMINA_DATA.ToString();
	    		break;
			case "ARMOR_ICON":
	    		retVal = _ARMOR_ICON.ToString();
	    		break;
			case "ARMOR_DATA":
	    		retVal = _ARMOR_DATA.ToString();
	    		break;
			case "ARMOR_STAMINA_DATA":
	    		retVal = _ARMOR_STAMINA_DATA.ToString();
	    		break;
			case "RING_ICON":
	    		retVal = _RING_ICON.ToString();
	    		break;
			case "RING2_ICON":
	    		retVal = _RING2_ICON.ToString();
	    		break;
			case "RING_DATA_E_ATK":
	    		retVal = _RING_DATA_E_ATK.ToString();
	    		break;
			case "RING_DATA_DEF":
	    		retVal = _RING_DATA_DEF.ToString();
	    		break;
			case "RING_STAMINA_DATA":
	    		retVal = _RING_STAMINA_DATA.ToString();
	    		break;
	    	}

        return retVal;
    }

    /// <summary>
    /// Overrides Object.ToString - Useful for debugging.
	/// </summary>
	/// <returns>A string with every field in this row.</returns>
    public override string ToString()
    {
    	// Each field is appended as "{NAME : value} " with a trailing space. For example, DATA1
    	// begins "{RARE : 1} {WEAPON_ICON : weapon_0_1} ".
    	string retVal = string.Empty;

		retVal += "{RARE : " + _RARE.ToString() + "} "; 
		retVal += "{WEAPON_ICON : " + _WEAPON_ICON.ToString() + "} "; 
		retVal += "{WEAPON_DATA : " + _WEAPON_DATA.ToString() + "} "; 
		retVal += "{WEAPON_STAMINA_DATA : " + _WEAPON_STAMINA_DATA.ToString() + "} "; 
		retVal += "{ARMOR_ICON : " + _ARMOR_ICON.ToString() + "} "; 
		retVal += "{ARMOR_DATA : " + _ARMOR_DATA.ToString() + "} "; 
		retVal += "{ARMOR_STAMINA_DATA : " + _ARMOR_STAMINA_DATA.ToString() + "} "; 
		retVal += "{RING_ICON : " + _RING_ICON.ToString() + "} "; 
		retVal += "{RING2_ICON : " + _RING2_ICON.ToString() + "} "; 
		retVal += "{RING_DATA_E_ATK : " + _RING_DATA_E_ATK.ToString() + "} "; 
		retVal += "{RING_DATA_DEF : " + _RING_DATA_DEF.ToString() + "} "; 
		retVal += "{RING_STAMINA_DATA : " + _RING_STAMINA_DATA.ToString() + "} ";
		return retVal;
    }
    #endregion
}

/// <summary>
/// Owns the in-code row list and looks rows up by key. Both lookup forms return null after logging
/// when a string key cannot be resolved.
/// </summary>
public sealed class EquipData : IGoogle2uDB
{
	/// <summary>
	/// Entry n is "DATA" plus n and sits at the same position as rowIds.DATAn and as the n-th
	/// Rows.Add call below.
	/// </summary>
	public string[] rowNames = new string[] {"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22","DATA23","DATA24","DATA25","DATA26","DATA27","DATA28","DATA29","DATA30","DATA31","DATA32","DATA33","DATA34","DATA35","DATA36","DATA37","DATA38","DATA39","DATA40","DATA41","DATA42",};
	/// <summary>
	/// Values count up from 0 to 42 in declaration order. Lookups cast them straight to a list
	/// index, so reordering members changes which row each key returns.
	/// </summary>
	public enum rowIds
	{
		DATA0,
		DATA1,
		DATA2,
		DATA3,
		DATA4,
		DATA5,
		DATA6,
		DATA7,
		DATA8,
		DATA9,
		DATA10,
		DATA11,
		DATA12,
		DATA13,
		DATA14,
		DATA15,
		DATA16,
		DATA17,
		DATA18,
		DATA19,
		DATA20,
		DATA21,
		DATA22,
		DATA23,
		DATA24,
		DATA25,
		DATA26,
		DATA27,
		DATA28,
		DATA29,
		DATA30,
		DATA31,
		DATA32,
		DATA33,
		DATA34,
		DATA35,
		DATA36,
		DATA37,
		DATA38,
		DATA39,
		DATA40,
		DATA41,
		DATA42,
	}

	/// <summary>
	/// Public and mutable. Adding, removing or reordering entries at runtime shifts what every key
	/// lookup returns, since lookups go by position.
	/// </summary>
	public List<EquipDataRow> Rows = new List<EquipDataRow>();
	
	/// <summary>
	/// The CLR runs this static initializer once, thread-safely, before the field is first read, so
	/// only one table is ever built.
	/// </summary>
	private class NestedEquipData { internal static readonly EquipData instance = new EquipData(); }
	public static EquipData Instance { get { return NestedEquipData.instance; } }

	/// <summary>
	/// Rows are added in key order DATA0 to DATA42, so Rows[n] is the row for rowIds value n.
	/// Inserting or moving a call here shifts every later lookup.
	/// </summary>
	private EquipData()
	{
			// The first row uses "empty" icon names and zero armor and ring stats, unlike every
			// later row.
			Rows.Add(new EquipDataRow("DATA0", "1", "hand_r", "10", "14", "empty", "0", "8", "empty", "empty", "0", "0", "8"));
			// Worked example: this row yields _RARE 1, _WEAPON_DATA 12f, _WEAPON_STAMINA_DATA 21,
			// _ARMOR_DATA 9f, _RING_DATA_E_ATK 6f and _RING_DATA_DEF 5f.
			Rows.Add(new EquipDataRow("DATA1", "1", "weapon_0_1", "12", "21", "armor_0_1", "9", "16", "ring_a_0_1", "pendant_0_1", "6", "5", "16"));
			Rows.Add(new EquipDataRow("DATA2", "1", "weapon_1_1", "14", "21", "armor_1_1", "12", "16", "ring_a_0_1", "pendant_0_1", "7", "6", "16"));
			Rows.Add(new EquipDataRow("DATA3", "1", "weapon_2_1", "15", "21", "armor_2_1", "14", "16", "ring_a_0_1", "pendant_0_1", "8", "7", "16"));
			Rows.Add(new EquipDataRow("DATA4", "2", "weapon_0_2", "17", "21", "armor_0_2", "17", "16", "ring_a_0_2", "pendant_0_2", "9", "9", "16"));
			Rows.Add(new EquipDataRow("DATA5", "2", "weapon_1_2", "19", "21", "armor_1_2", "20", "16", "ring_a_0_2", "pendant_0_2", "10", "10", "16"));
			Rows.Add(new EquipDataRow("DATA6", "2", "weapon_2_2", "20", "22", "armor_2_2", "22", "17", "ring_a_0_2", "pendant_0_2", "10", "11", "17"));
			Rows.Add(new EquipDataRow("DATA7", "2", "weapon_0_3", "22", "22", "armor_0_3", "25", "17", "ring_a_0_3", "pendant_0_3", "11", "13", "17"));
			Rows.Add(new EquipDataRow("DATA8", "2", "weapon_1_3", "24", "22", "armor_1_3", "28", "17", "ring_a_0_3", "pendant_0_3", "12", "14", "17"));
			Rows.Add(new EquipDataRow("DATA9", "2", "weapon_2_3", "25", "22", "armor_2_3", "30", "17", "ring_a_0_3", "pendant_0_3", "13", "15", "17"));
			Rows.Add(new EquipDataRow("DATA10", "3", "weapon_0_6", "27", "22", "armor_0_6", "33", "17", "ring_a_0_6", "pendant_0_6", "14", "17", "17"));
			Rows.Add(new EquipDataRow("DATA11", "3", "weapon_1_6", "29", "23", "armor_1_6", "36", "18", "ring_a_0_6", "pendant_0_6", "15", "18", "18"));
			Rows.Add(new EquipDataRow("DATA12", "3", "weapon_2_6", "30", "23", "armor_2_6", "38", "18", "ring_a_0_6", "pendant_0_6", "15", "19", "18"));
			Rows.Add(new EquipDataRow("DATA13", "3", "weapon_0_4", "32", "23", "armor_0_4", "41", "18", "ring_a_0_4", "pendant_0_4", "16", "21", "18"));
			Rows.Add(new EquipDataRow("DATA14", "3", "weapon_1_4", "34", "23", "armor_1_4", "44", "18", "ring_a_0_4", "pendant_0_4", "17", "22", "18"));
			Rows.Add(new EquipDataRow("DATA15", "3", "weapon_2_4", "35", "23", "armor_2_4", "46", "18", "ring_a_0_4", "pendant_0_4", "18", "23", "18"));
			// _RARE changes only between groups of consecutive rows; it reaches 4 here and tops
			// out at 6 from DATA28 on.
			Rows.Add(new EquipDataRow("DATA16", "4", "weapon_0_8", "37", "24", "armor_0_8", "49", "19", "ring_a_0_8", "pendant_0_8", "19", "25", "19"));
			Rows.Add(new EquipDataRow("DATA17", "4", "weapon_1_8", "39", "24", "armor_1_8", "52", "19", "ring_a_0_8", "pendant_0_8", "20", "26", "19"));
			Rows.Add(new EquipDataRow("DATA18", "4", "weapon_2_8", "40", "24", "armor_2_8", "54", "19", "ring_a_0_8", "pendant_0_8", "20", "27", "19"));
			Rows.Add(new EquipDataRow("DATA19", "4", "weapon_0_7", "42", "24", "armor_0_7", "57", "19", "ring_a_0_7", "pendant_0_7", "21", "29", "19"));
			Rows.Add(new EquipDataRow("DATA20", "4", "weapon_1_7", "44", "24", "armor_1_7", "60", "19", "ring_a_0_7", "pendant_0_7", "22", "30", "19"));
			Rows.Add(new EquipDataRow("DATA21", "4", "weapon_2_7", "45", "25", "armor_2_7", "62", "20", "ring_a_0_7", "pendant_0_7", "23", "31", "20"));
			Rows.Add(new EquipDataRow("DATA22", "5", "weapon_0_9", "47", "25", "armor_0_9", "65", "20", "ring_a_0_9", "pendant_0_9", "24", "33", "20"));
			Rows.Add(new EquipDataRow("DATA23", "5", "weapon_1_9", "49", "25", "armor_1_9", "68", "20", "ring_a_0_9", "pendant_0_9", "25", "34", "20"));
			Rows.Add(new EquipDataRow("DATA24", "5", "weapon_2_9", "50", "25", "armor_2_9", "70", "20", "ring_a_0_9", "pendant_0_9", "25", "35", "20"));
			Rows.Add(new EquipDataRow("DATA25", "5", "weapon_0_10", "52", "25", "armor_0_10", "73", "20", "ring_a_0_10", "pendant_0_10", "26", "37", "20"));
			Rows.Add(new EquipDataRow("DATA26", "5", "weapon_1_10", "54", "26", "armor_1_10", "76", "21", "ring_a_0_10", "pendant_0_10", "27", "38", "21"));
			Rows.Add(new EquipDataRow("DATA27", "5", "weapon_2_10", "55", "26", "armor_2_10", "78", "21", "ring_a_0_10", "pendant_0_10", "28", "39", "21"));
			Rows.Add(new EquipDataRow("DATA28", "6", "weapon_0_11", "57", "26", "armor_0_11", "81", "21", "ring_a_0_11", "pendant_0_11", "29", "41", "21"));
			Rows.Add(new EquipDataRow("DATA29", "6", "weapon_1_11", "59", "26", "armor_1_11", "84", "21", "ring_a_0_11", "pendant_0_11", "30", "42", "21"));
			Rows.Add(new EquipDataRow("DATA30", "6", "weapon_2_11", "60", "26", "armor_2_11", "86", "21", "ring_a_0_11", "pendant_0_11", "30", "43", "21"));
			Rows.Add(new EquipDataRow("DATA31", "6", "weapon_0_12", "62", "27", "armor_0_12", "89", "22", "ring_a_0_12", "pendant_0_12", "31", "45", "22"));
			Rows.Add(new EquipDataRow("DATA32", "6", "weapon_1_12", "64", "27", "armor_1_12", "92", "22", "ring_a_0_12", "pendant_0_12", "32", "46", "22"));
			Rows.Add(new EquipDataRow("DATA33", "6", "weapon_2_12", "65", "27", "armor_2_12", "94", "22", "ring_a_0_12", "pendant_0_12", "33", "47", "22"));
			Rows.Add(new EquipDataRow("DATA34", "6", "weapon_0_13", "67", "27", "armor_0_13", "97", "22", "ring_a_0_13", "pendant_0_13", "34", "49", "22"));
			Rows.Add(new EquipDataRow("DATA35", "6", "weapon_1_13", "69", "27", "armor_1_13", "100", "22", "ring_a_0_13", "pendant_0_13", "35", "50", "22"));
			Rows.Add(new EquipDataRow("DATA36", "6", "weapon_2_13", "70", "28", "armor_2_13", "102", "23", "ring_a_0_13", "pendant_0_13", "35", "51", "23"));
			Rows.Add(new EquipDataRow("DATA37", "6", "weapon_0_14", "72", "28", "armor_0_14", "105", "23", "ring_a_0_13", "pendant_0_14", "36", "53", "23"));
			Rows.Add(new EquipDataRow("DATA38", "6", "weapon_1_14", "74", "28", "armor_1_14", "108", "23", "ring_a_0_13", "pendant_0_14", "37", "54", "23"));
			Rows.Add(new EquipDataRow("DATA39", "6", "weapon_2_14", "75", "28", "armor_2_14", "110", "23", "ring_a_0_13", "pendant_0_14", "38", "55", "23"));
			Rows.Add(new EquipDataRow("DATA40", "6", "weapon_0_15", "77", "28", "armor_0_15", "113", "23", "ring_a_0_13", "pendant_0_15", "39", "57", "23"));
			Rows.Add(new EquipDataRow("DATA41", "6", "weapon_1_15", "79", "29", "armor_1_15", "116", "24", "ring_a_0_13", "pendant_0_15", "40", "58", "24"));
			Rows.Add(new EquipDataRow("DATA42", "6", "weapon_2_15", "80", "29", "armor_2_15", "118", "24", "ring_a_0_13", "pendant_0_15", "40", "59", "24"));
	}
	

	#region INTERFACE_CONFORMANCE
	// attempt to get a IGoogle2uRow from the table by row key.
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow retVal = null;

		try
		{
			// Enum.Parse resolves a name to its value, for example "DATA5" to 5 and then Rows[5];
			// it also accepts a numeric string such as "5". A null string throws
			// ArgumentNullException, and a number past the end makes the indexer throw
			// ArgumentOutOfRangeException. Both derive from ArgumentException, so they land in
			// this catch and the method returns null.
			retVal = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
		}
		catch(ArgumentException )
		{
			// The caller gets null after this log, so the result needs a null check before use.
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}

		return retVal;
	}
	// attempt to get a IGoogle2uRow from the table by row key.
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow retVal = null;
			
		try
		{
			// The enum value is the list index, so rowIds.DATA42 reads Rows[42], the last row
			// added.
			retVal = Rows[(int)in_RowID];
		}
		catch(KeyNotFoundException e)
		{
			Debug.LogError(in_RowID + " not found: " + e.Message);
		}

		return retVal;
	}
	#endregion

	// attempt to get a T from the table by rowid.
	public EquipDataRow GetRow(rowIds in_RowID)
	{
		EquipDataRow retVal = null;
			
		try
		{
			// Same index lookup as GetGenRow, but it returns the concrete row type so callers can
			// read fields such as _WEAPON_DATA without casting.
			retVal = Rows[(int)in_RowID];
		}
		catch(KeyNotFoundException e)
		{
			Debug.LogError(in_RowID + " not found: " + e.Message);
		}

		return retVal;
	}
	// attempt to get a T from the table by name.
	public EquipDataRow GetRow(string in_RowString)
	{
		EquipDataRow retVal = null;

		try
		{
			// Same name resolution as the string GetGenRow. A name that Enum.Parse cannot match,
			// or a numeric string outside the list, ends in the log below and a null result.
			retVal = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
		}
		catch(ArgumentException )
		{
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}

		return retVal;
	}
}
}
