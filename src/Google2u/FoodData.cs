/*
 * Holds a fixed four-row food table, each row with two int columns and one float column parsed
 * from string cells, shared through one lazily created instance. FoodData's constructor adds rows
 * in DATA0 to DATA3 order, so each rowIds value is its row's index in Rows, and GetRow and
 * GetGenRow rely on that. FoodDataRow parses cells with invariant culture, logs a cell that fails
 * and keeps zero for it, and returns cells as text by index or by column name.
 */
namespace Google2u
{
	using UnityEngine;
	#pragma warning disable 0219, 1591 , 1573, 1570
	using System.Collections.Generic;
	using System.Globalization;

/// <summary>
/// One food row; its three fields are filled from text cells in the constructor and can be read
/// back as strings.
/// </summary>
[System.Serializable]
public class FoodDataRow : IGoogle2uRow
{
	public int _STAMINA_ADD;
	public int _LEVELPOINT_ADD;
	public float _DROP_RATE;

	static Dictionary<string, int> colIDIndex;

	/// <summary>
	/// Takes the row name, then three cells in getColumns order. All three are numeric, so a null
	/// or malformed cell fails TryParse, is logged, and leaves that field at 0.
	/// </summary>
	public FoodDataRow(
		string 			__ID
		, string			__STAMINA_ADD
		, string			__LEVELPOINT_ADD
		, string			__DROP_RATE		)
	{
		int __STAMINA_ADD_Val;
		if (int.TryParse(__STAMINA_ADD, NumberStyles.Any, CultureInfo.InvariantCulture, out __STAMINA_ADD_Val))
		{
			_STAMINA_ADD = __STAMINA_ADD_Val;
		}else{
			Debug.LogError("Failed To Convert _STAMINA_ADD string: " + __STAMINA_ADD + " to int");
		}

		int __LEVELPOINT_ADD_Val;
		if (int.TryParse(__LEVELPOINT_ADD, NumberStyles.Any, CultureInfo.InvariantCulture, out __LEVELPOINT_ADD_Val))
		{
			_LEVELPOINT_ADD = __LEVELPOINT_ADD_Val;
		}else{
			Debug.LogError("Failed To Convert _LEVELPOINT_ADD string: " + __LEVELPOINT_ADD + " to int");
		}

		float __DROP_RATE_Val;
		// Because of InvariantCulture, "0.009" gives 0.009f whatever the machine locale.
		if (float.TryParse(__DROP_RATE, NumberStyles.Any, CultureInfo.InvariantCulture, out __DROP_RATE_Val))
		{
			_DROP_RATE = __DROP_RATE_Val;
		}else{
			Debug.LogError("Failed To Convert _DROP_RATE string: " + __DROP_RATE + " to float");
		}

 	}
	
	public static string[] getColumns() {
		return new string[] { "STAMINA_ADD", "LEVELPOINT_ADD", "DROP_RATE" };
	}

	#region IGoogle2uDB Members

	public int Length 
	{
		get
		{
			// Matches the three names in getColumns and the cases 0 to 2 below.
			return 3;
		}
	}

	public string this[int i]
	{
		get  
		{ 
			return GetStringDataByIndex(i);
		}
	}

	/// <summary>
	/// An index other than 0, 1 or 2 returns string.Empty; _STAMINA_ADD 15 returns "15".
	/// </summary>
	public string GetStringDataByIndex( int index ) {
		string Data = string.Empty;
		switch(index)
		{ 
			case 0: 
				Data = _STAMINA_ADD.ToString();
				break;
			case 1: 
				Data = _LEVELPOINT_ADD.ToString();
				break;
			case 2: 
				Data = _DROP_RATE.ToString();
				break;
		}
		return Data;
	}

	/// <summary>
	/// Names must match getColumns exactly, including case; any other value, or null, returns
	/// string.Empty.
	/// </summary>
	public string GetStringData( string colID )
	{
		string Data = string.Empty;
		switch(colID)
		{ 
			case "STAMINA_ADD": 
				Data = _STAMINA_ADD.ToString();
				break;
			case "LEVELPOINT_ADD": 
				Data = _LEVELPOINT_ADD.ToString();
				break;
			case "DROP_RATE": 
				Data = _DROP_RATE.ToString();
				break;
		}
		return Data;
	}
	#endregion

	public override string ToString() 
	{
		var s = string.Empty;
		s += "{STAMINA_ADD : " + _STAMINA_ADD.ToString() + "} ";
		s += "{LEVELPOINT_ADD : " + _LEVELPOINT_ADD.ToString() + "} ";
		s += "{DROP_RATE : " + _DROP_RATE.ToString() + "} ";
		return s;
	}
}
	public sealed class FoodData : IGoogle2uDB
	{
		
		/// <summary>
		/// The empty static constructor delays building the FoodData instance until Instance is
		/// first read.
		/// </summary>
		private class NestedFoodData
		{
			static NestedFoodData() {}

			// Nested class member
			internal static readonly FoodData instance = new FoodData();
		}
		
		/// <summary>
		/// The values equal row positions in Rows and are used directly as list indexes.
		/// </summary>
		public enum rowIds
		{
			DATA0 = 0,
			DATA1 = 1,
			DATA2 = 2,
			DATA3 = 3
		}

		public string[] rowNames = new string[4]{ 
			"DATA0",
			"DATA1",
			"DATA2",
			"DATA3"
		};
		
		/// <summary>
		/// The add order sets the indexes that rowIds relies on; DATA2 must stay third to be found
		/// at index 2.
		/// </summary>
		private FoodData(){
			Rows.Add(new FoodDataRow ( "DATA0", "5", "1", "0"));
			Rows.Add(new FoodDataRow ( "DATA1", "10", "1", "0.009"));
			Rows.Add(new FoodDataRow ( "DATA2", "15", "2", "1"));
			Rows.Add(new FoodDataRow ( "DATA3", "5", "3", "1"));
		}
		
		public static FoodData Instance { get { return NestedFoodData.instance; } }
				
		public List<FoodDataRow> Rows = new List<FoodDataRow>();


		//Generic return
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow out_Row = null;
			try
			{
				// "DATA3" or "3" gives index 3. An unknown name, a number above 3 or null raises
				// an ArgumentException subtype, which is logged, and null is returned.
				out_Row = Rows[(int)System.Enum.Parse( typeof( FoodData.rowIds ), in_RowString )];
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
				out_Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException Error)
			{
				Debug.LogError( in_RowID + " not found: " + Error.Message );
			}
			return out_Row;
		}

		//End Generic
		
		public FoodDataRow GetRow(rowIds in_RowID)
		{
			FoodDataRow out_Row = null;
			try
			{
				// A defined rowIds value indexes Rows directly, so DATA1 returns the second row
				// added.
				out_Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException Error)
			{
				Debug.LogError( in_RowID + " not found: " + Error.Message );
			}
			return out_Row;
		}
		
		public FoodDataRow GetRow(string in_RowString)
		{
			FoodDataRow out_Row = null;
			try
			{
				out_Row = Rows[(int)System.Enum.Parse( typeof( FoodData.rowIds ), in_RowString )];
			}
			catch( System.ArgumentException )
			{
				Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			}
			return out_Row;
		}
	}
}
