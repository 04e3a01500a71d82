/*
 * Holds a fixed table of ten field rows and shares it through one lazily created instance.
 * FieldData's private constructor passes literal string cells to FieldDataRow, which trims the
 * text cells and parses the numeric ones with invariant culture; a cell that fails to parse is
 * logged and left at zero. Callers go through Instance, then GetRow or GetGenRow by rowIds value
 * or by name. The enum value is the row's position in Rows, so the order in which rows are added
 * matters. Each row can also return its cells as text, by column index or by column name, in the
 * order that getColumns lists.
 */
namespace Google2u
{
	using UnityEngine;
	#pragma warning disable 0219, 1591 , 1573, 1570
	using System.Collections.Generic;
	using System.Globalization;

/// <summary>
/// One row of the field table: each public field holds the typed value of one column after
/// construction, and the row can be read back cell by cell as text.
/// </summary>
[System.Serializable]
public class FieldDataRow : IGoogle2uRow
{
	/// <summary>
	/// _MODEL_NAME and the six color fields keep the trimmed cell text unchanged; no color parsing
	/// happens in this type.
	/// </summary>
	public string _MODEL_NAME;
	public int _ENEMY_GROUP_ID;
	public int _BGM_ID;
	public int _BOSS_BGM_ID;
	public float _CAMERA_SATURATION;
	public float _SKYBOX_AT_MORNING;
	public float _SKYBOX_AT_EVENING;
	public float _SKYBOX_AT_NIGHT;
	public string _SKYBOX_SKY_COLOR_MORNING;
	public string _SKYBOX_SKY_COLOR_EVENING;
	public string _SKYBOX_SKY_COLOR_NIGHT;
	public string _SKYBOX_GROUND_COLOR_MORNING;
	public string _SKYBOX_GROUND_COLOR_EVENING;
	public string _SKYBOX_GROUND_COLOR_NIGHT;
	public float _POINTLIGHT_INTENSITY_ADD;

	static Dictionary<string, int> colIDIndex;

	/// <summary>
	/// Arguments come in getColumns order after a leading row name; text cells must be non-null
	/// because Trim is called on them.
	/// </summary>
	public FieldDataRow(
		string 			__ID
		, string			__MODEL_NAME
		, string			__ENEMY_GROUP_ID
		, string			__BGM_ID
		, string			__BOSS_BGM_ID
		, string			__CAMERA_SATURATION
		, string			__SKYBOX_AT_MORNING
		, string			__SKYBOX_AT_EVENING
		, string			__SKYBOX_AT_NIGHT
		, string			__SKYBOX_SKY_COLOR_MORNING
		, string			__SKYBOX_SKY_COLOR_EVENING
		, string			__SKYBOX_SKY_COLOR_NIGHT
		, string			__SKYBOX_GROUND_COLOR_MORNING
		, string			__SKYBOX_GROUND_COLOR_EVENING
		, string			__SKYBOX_GROUND_COLOR_NIGHT
		, string			__POINTLIGHT_INTENSITY_ADD		)
	{
		_MODEL_NAME = __MODEL_NAME.Trim();
		int __ENEMY_GROUP_ID_Val;
		// NumberStyles.Any with InvariantCulture accepts signs, spaces, thousands separators and
		// exponents, and always reads '.' as the decimal point. On failure the error is logged,
		// the field keeps its default 0, and construction goes on to the next column.
		if (int.TryParse(__ENEMY_GROUP_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __ENEMY_GROUP_ID_Val))
		{
			_ENEMY_GROUP_ID = __ENEMY_GROUP_ID_Val;
		}else{
			Debug.LogError("Failed To Convert _ENEMY_GROUP_ID string: " + __ENEMY_GROUP_ID + " to int");
		}

		int __BGM_ID_Val;
		if (int.TryParse(__BGM_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __BGM_ID_Val))
		{
			_BGM_ID = __BGM_ID_Val;
		}else{
			Debug.LogError("Failed To Convert _BGM_ID string: " + __BGM_ID + " to int");
		}

		int __BOSS_BGM_ID_Val;
		if (int.TryParse(__BOSS_BGM_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __BOSS_BGM_ID_Val))
		{
			_BOSS_BGM_ID = __BOSS_BGM_ID_Val;
		}else{
			Debug.LogError("Failed To Convert _BOSS_BGM_ID string: " + __BOSS_BGM_ID + " to int");
		}

		float __CAMERA_SATURATION_Val;
		// Floats follow the same pattern: "0.8" gives 0.8f on any machine locale, while an
		// unparsable cell such as an empty string logs an error and leaves 0f.
		if (float.TryParse(__CAMERA_SATURATION, NumberStyles.Any, CultureInfo.InvariantCulture, out __CAMERA_SATURATION_Val))
		{
			_CAMERA_SATURATION = __CAMERA_SATURATION_Val;
		}else{
			Debug.LogError("Failed To Convert _CAMERA_SATURATION string: " + __CAMERA_SATURATION + " to float");
		}

		float __SKYBOX_AT_MORNING_Val;
		if (float.TryParse(__SKYBOX_AT_MORNING, NumberStyles.Any, CultureInfo.InvariantCulture, out __SKYBOX_AT_MORNING_Val))
		{
			_SKYBOX_AT_MORNING = __SKYBOX_AT_MORNING_Val;
		}else{
			Debug.LogError("Failed To Convert _SKYBOX_AT_MORNING string: " + __SKYBOX_AT_MORNING + " to float");
		}

		float __SKYBOX_AT_EVENING_Val;
		if (float.TryParse(__SKYBOX_AT_EVENING, NumberStyles.Any, CultureInfo.InvariantCulture, out __SKYBOX_AT_EVENING_Val))
		{
			_SKYBOX_AT_EVENING = __SKYBOX_AT_EVENING_Val;
		}else{
			Debug.LogError("Failed To Convert _SKYBOX_AT_EVENING string: " + __SKYBOX_AT_EVENING + " to float");
		}

		float __SKYBOX_AT_NIGHT_Val;
		if (float.TryParse(__SKYBOX_AT_NIGHT, NumberStyles.Any, CultureInfo.InvariantCulture, out __SKYBOX_AT_NIGHT_Val))
		{
			_SKYBOX_AT_NIGHT = __SKYBOX_AT_NIGHT_Val;
		}else{
			Debug.LogError("Failed To Convert _SKYBOX_AT_NIGHT string: " + __SKYBOX_AT_NIGHT + " to float");
		}

		// Trimming removes surrounding whitespace, so " #4996FFFF " is stored as "#4996FFFF".
		_SKYBOX_SKY_COLOR_MORNING = __SKYBOX_SKY_COLOR_MORNING.Trim();

		_SKYBOX_SKY_COLOR_EVENING = __SKYBOX_SKY_COLOR_EVENING.Trim();

		_SKYBOX_SKY_COLOR_NIGHT = __SKYBOX_SKY_COLOR_NIGHT.Trim();

		_SKYBOX_GROUND_COLOR_MORNING = __SKYBOX_GROUND_COLOR_MORNING.Trim();

		_SKYBOX_GROUND_COLOR_EVENING = __SKYBOX_GROUND_COLOR_EVENING.Trim();

		_SKYBOX_GROUND_COLOR_NIGHT = __SKYBOX_GROUND_COLOR_NIGHT.Trim();

		float __POINTLIGHT_INTENSITY_ADD_Val;
		// This is the last column, index 14 in getColumns and GetStringDataByIndex.
		if (float.TryParse(__POINTLIGHT_INTENSITY_ADD, NumberStyles.Any, CultureInfo.InvariantCulture, out __POINTLIGHT_INTENSITY_ADD_Val))
		{
			_POINTLIGHT_INTENSITY_ADD = __POINTLIGHT_INTENSITY_ADD_Val;
		}else{
			Debug.LogError("Failed To Convert _POINTLIGHT_INTENSITY_ADD string: " + __POINTLIGHT_INTENSITY_ADD + " to float");
		}

 	}
	
	/// <summary>
	/// Returns a new array on each call, so a caller may change it freely. Its order sets the
	/// indexes used by GetStringDataByIndex: MODEL_NAME is 0 and POINTLIGHT_INTENSITY_ADD is 14.
	/// </summary>
	public static string[] getColumns() {
		return new string[] { "MODEL_NAME", "ENEMY_GROUP_ID", "BGM_ID", "BOSS_BGM_ID", "CAMERA_SATURATION", "SKYBOX_AT_MORNING", "SKYBOX_AT_EVENING", "SKYBOX_AT_NIGHT", "SKYBOX_SKY_COLOR_MORNING", "SKYBOX_SKY_COLOR_EVENING", "SKYBOX_SKY_COLOR_NIGHT", "SKYBOX_GROUND_COLOR_MORNING", "SKYBOX_GROUND_COLOR_EVENING", "SKYBOX_GROUND_COLOR_NIGHT", "POINTLIGHT_INTENSITY_ADD" };
	}

	#region IGoogle2uDB Members

	public int Length 
	{
		get
		{
			// The column count matches the 15 names in getColumns and the cases 0 to 14 below;
			// change all three together.
			return 15;
		}
	}

	/// <summary>
	/// Index access goes through GetStringDataByIndex, so an out-of-range index returns an empty
	/// string instead of throwing.
	/// </summary>
	public string this[int i]
	{
		get  
		{ 
			return GetStringDataByIndex(i);
		}
	}

	/// <summary>
	/// An index outside 0 to 14 matches no case and returns string.Empty. Numbers are turned into
	/// text with ToString(), so _BGM_ID 3 gives "3".
	/// </summary>
	public string GetStringDataByIndex( int index ) {
		string Data = string.Empty;
		switch(index)
		{ 
			case 0: 
				Data = _MODEL_NAME.ToString();
				break;
			case 1: 
				Data = _ENEMY_GROUP_ID.ToString();
				break;
			case 2: 
				Data = _BGM_ID.ToString();
				break;
			case 3: 
				Data = _BOSS_BGM_ID.ToString();
				break;
			case 4: 
				Data = _CAMERA_SATURATION.ToString();
				break;
			case 5: 
				Data = _SKYBOX_AT_MORNING.ToString();
				break;
			case 6: 
				Data = _SKYBOX_AT_EVENING.ToString();
				break;
			case 7: 
				Data = _SKYBOX_AT_NIGHT.ToString();
				break;
			case 8: 
				Data = _SKYBOX_SKY_COLOR_MORNING.ToString();
				break;
			case 9: 
				Data = _SKYBOX_SKY_COLOR_EVENING.ToString();
				break;
			case 10: 
				Data = _SKYBOX_SKY_COLOR_NIGHT.ToString();
				break;
			case 11: 
				Data = _SKYBOX_GROUND_COLOR_MORNING.ToString();
				break;
			case 12: 
				Data = _SKYBOX_GROUND_COLOR_EVENING.ToString();
				break;
			case 13: 
				Data = _SKYBOX_GROUND_COLOR_NIGHT.ToString();
				break;
			case 14: 
				Data = _POINTLIGHT_INTENSITY_ADD.ToString();
				break;
		}
		return Data;
	}

	/// <summary>
	/// colID must match a getColumns name exactly, including case. Any other name, a lowercase one
	/// or null matches no case and returns string.Empty.
	/// </summary>
	public string GetStringData( string colID )
	{
		string Data = string.Empty;
		switch(colID)
		{ 
			case "MODEL_NAME": 
				Data = _MODEL_NAME.ToString();
				break;
			case "ENEMY_GROUP_ID": 
				Data = _ENEMY_GROUP_ID.ToString();
				break;
			case "BGM_ID": 
				Data = _BGM_ID.ToString();
				break;
			case "BOSS_BGM_ID": 
				Data = _BOSS_BGM_ID.ToString();
				break;
			case "CAMERA_SATURATION": 
				Data = _CAMERA_SATURATION.ToString();
				break;
			case "SKYBOX_AT_MORNING": 
				Data = _SKYBOX_AT_MORNING.ToString();
				break;
			case "SKYBOX_AT_EVENING": 
				Data = _SKYBOX_AT_EVENING.ToString();
				break;
			case "SKYBOX_AT_NIGHT": 
				Data = _SKYBOX_AT_NIGHT.ToString();
				break;
			case "SKYBOX_SKY_COLOR_MORNING": 
				Data = _SKYBOX_SKY_COLOR_MORNING.ToString();
				break;
			case "SKYBOX_SKY_COLOR_EVENING": 
				Data = _SKYBOX_SKY_COLOR_EVENING.ToString();
				break;
			case "SKYBOX_SKY_COLOR_NIGHT": 
				Data = _SKYBOX_SKY_COLOR_NIGHT.ToString();
				break;
			case "SKYBOX_GROUND_COLOR_MORNING": 
				Data = _SKYBOX_GROUND_COLOR_MORNING.ToString();
				break;
			case "SKYBOX_GROUND_COLOR_EVENING": 
				Data = _SKYBOX_GROUND_COLOR_EVENING.ToString();
				break;
			case "SKYBOX_GROUND_COLOR_NIGHT": 
				Data = _SKYBOX_GROUND_COLOR_NIGHT.ToString();
				break;
			case "POINTLIGHT_INTENSITY_ADD": 
				Data = _POINTLIGHT_INTENSITY_ADD.ToString();
				break;
		}
		return Data;
	}
	#endregion

	/// <summary>
	/// Builds a debug string of every column as "{NAME : value} " pairs, in getColumns order.
	/// </summary>
	public override string ToString() 
	{
		var s = string.Empty;
		s += "{MODEL_NAME : " + _MODEL_NAME.ToString() + "} ";
		s += "{ENEMY_GROUP_ID : " + _ENEMY_GROUP_ID.ToString() + "} ";
		s += "{BGM_ID : " + _BGM_ID.ToString() + "} ";
		s += "{BOSS_BGM_ID : " + _BOSS_BGM_ID.ToString() + "} ";
		s += "{CAMERA_SATURATION : " + _CAMERA_SATURATION.ToString() + "} ";
		s += "{SKYBOX_AT_MORNING : " + _SKYBOX_AT_MORNING.ToString() + "} ";
		s += "{SKYBOX_AT_EVENING : " + _SKYBOX_AT_EVENING.ToString() + "} ";
		s += "{SKYBOX_AT_NIGHT : " + _SKYBOX_AT_NIGHT.ToString() + "} ";
		s += "{SKYBOX_SKY_COLOR_MORNING : " + _SKYBOX_SKY_COLOR_MORNING.ToString() + "} ";
		s += "{SKYBOX_SKY_COLOR_EVENING : " + _SKYBOX_SKY_COLOR_EVENING.ToString() + "} ";
		s += "{SKYBOX_SKY_COLOR_NIGHT : " + _SKYBOX_SKY_COLOR_NIGHT.ToString() + "} ";
		s += "{SKYBOX_GROUND_COLOR_MORNING : " + _SKYBOX_GROUND_COLOR_MORNING.ToString() + "} ";
		s += "{SKYBOX_GROUND_COLOR_EVENING : " + _SKYBOX_GROUND_COLOR_EVENING.ToString() + "} ";
		s += "{SKYBOX_GROUND_COLOR_NIGHT : " + _SKYBOX_GROUND_COLOR_NIGHT.ToString() + "} ";
		s += "{POINTLIGHT_INTENSITY_ADD : " + _POINTLIGHT_INTENSITY_ADD.ToString() + "} ";
		return s;
	}
}
	/// <summary>
	/// Table of the ten field rows; the private constructor means Instance is the only way to reach
	/// them, so all callers share one Rows list.
	/// </summary>
	public sealed class FieldData : IGoogle2uDB
	{
		
		/// <summary>
		/// The empty static constructor stops the runtime from marking this holder beforefieldinit,
		/// so the FieldData instance is built on the first read of Instance.
		/// </summary>
		private class NestedFieldData
		{
			static NestedFieldData() {}

			// Nested class member
			internal static readonly FieldData instance = new FieldData();
		}
		
		/// <summary>
		/// Each member's value equals the index of its row in Rows; the lookups cast the enum to
		/// int and use it directly as the list index.
		/// </summary>
		public enum rowIds
		{
			DATA0 = 0,
			DATA1 = 1,
			DATA2 = 2,
			DATA3 = 3,
			DATA4 = 4,
			DATA5 = 5,
			DATA6 = 6,
			DATA7 = 7,
			DATA8 = 8,
			DATA9 = 9
		}

		/// <summary>
		/// The names follow rowIds order, so rowNames[i] is the name of row i.
		/// </summary>
		public string[] rowNames = new string[10]{ 
			"DATA0",
			"DATA1",
			"DATA2",
			"DATA3",
			"DATA4",
			"DATA5",
			"DATA6",
			"DATA7",
			"DATA8",
			"DATA9"
		};
		
		/// <summary>
		/// The Rows field initializer runs before this body, so the list exists when rows are
		/// added. The add order sets each row's index and must stay DATA0 through DATA9 to keep
		/// rowIds lookups correct.
		/// </summary>
		private FieldData(){
			Rows.Add(new FieldDataRow ( "DATA0", "FieldModel_Plain", "0", "1", "11", "0.8", "0.75", "2.8", "0.15", "#4996FFFF", "#4996FFFF", "#4996FFFF", "#507750FF", "#507750FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA1", "FieldModel_Forest", "1", "2", "11", "0.8", "0.61", "3", "0.15", "#4996FFFF", "#4996FFFF", "#4996FFFF", "#507750FF", "#507750FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA2", "FieldModel_Desert", "2", "3", "11", "1.1", "0.68", "2.2", "0.15", "#3B96FFFF", "#4996FFFF", "#4996FFFF", "#FFD421FF", "#000000FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA3", "FieldModel_Swamp", "3", "4", "11", "0.6", "0.61", "2.5", "0.15", "#FF5F36FF", "#F1FF72FF", "#F1FF72FF", "#000000FF", "#000000FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA4", "FieldModel_Ice", "4", "5", "11", "1", "0.61", "3", "0.15", "#4996FFFF", "#4996FFFF", "#4996FFFF", "#000000FF", "#000000FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA5", "FieldModel_Temple", "5", "6", "11", "1", "0.65", "3", "0.25", "#4996FFFF", "#4996FFFF", "#4996FFFF", "#FFFFFFFF", "#FFFFFFFF", "#FFFFFFFF", "0"));
			Rows.Add(new FieldDataRow ( "DATA6", "FieldModel_Graveyard", "6", "7", "11", "0.7", "0.61", "3", "0.31", "#FF0000FF", "#FF0000FF", "#FF0000FF", "#000000FF", "#000000FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA7", "FieldModel_Forest", "7", "8", "11", "0", "0.61", "2.9", "0.15", "#4996FFFF", "#4996FFFF", "#4996FFFF", "#000000FF", "#000000FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA8", "FieldModel_Lava", "8", "9", "11", "1.16", "0.65", "0.42", "0.25", "#FF0000FF", "#FF0000FF", "#FF0000FF", "#FF0000FF", "#FF0000FF", "#000000FF", "0"));
			Rows.Add(new FieldDataRow ( "DATA9", "FieldModel_Temple", "9", "10", "12", "0.95", "0.7", "0.35", "0.15", "#00070BFF", "#00070BFF", "#00070BFF", "#FF0000FF", "#FF0000FF", "#FF0000FF", "0"));
		}
		
		/// <summary>
		/// The first access triggers building the table; after that, every access returns the same
		/// object.
		/// </summary>
		public static FieldData Instance { get { return NestedFieldData.instance; } }
				
		public List<FieldDataRow> Rows = new List<FieldDataRow>();


		//Generic return
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow out_Row = null;
			try
			{
				// Enum.Parse is case-sensitive and also accepts numeric text, so "DATA2" and "2"
				// both give index 2. An unknown name throws ArgumentException. "12" parses, but
				// Rows[12] throws ArgumentOutOfRangeException, and a null name throws
				// ArgumentNullException. Both derive from ArgumentException, so each of these
				// cases is logged and null is returned.
				out_Row = Rows[(int)System.Enum.Parse( typeof( FieldData.rowIds ), in_RowString )];
			}
			catch( System.ArgumentException)
			{
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}
			return out_Row;
		}
		
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow out_Row = null;
			try
			{
				// A defined rowIds value maps straight to its row: DATA7 reads Rows[7].
				out_Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException Error)
			{
				Debug.LogError( in_RowID + " not found: " + Error.Message );
			}
			return out_Row;
		}

		//End Generic
		
		public FieldDataRow GetRow(rowIds in_RowID)
		{
			FieldDataRow out_Row = null;
			try
			{
				// Same lookup as GetGenRow(rowIds), but typed as FieldDataRow so callers can read
				// fields without a cast.
				out_Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException Error)
			{
				Debug.LogError( in_RowID + " not found: " + Error.Message );
			}
			return out_Row;
		}
		
		public FieldDataRow GetRow(string in_RowString)
		{
			FieldDataRow out_Row = null;
			try
			{
				// Same name parsing as GetGenRow(string): "DATA9" or "9" selects the last row, and
				// an unknown name, an out-of-range number or null is logged and returns null.
				out_Row = Rows[(int)System.Enum.Parse( typeof( FieldData.rowIds ), in_RowString )];
			}
			catch( System.ArgumentException )
			{
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}
			return out_Row;
		}
	}
}
