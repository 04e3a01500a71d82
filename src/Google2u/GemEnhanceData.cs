using UnityEngine;
using System;
using System.Collections.Generic;
 
namespace Google2u
{
	/// <summary>
	/// This table holds 23 enhancement rows. The list index, the rowIds member and the rowNames
	/// entry must all line up.
	/// </summary>
	public sealed class GemEnhanceData:IGoogle2uDB
	{
		/// <summary>
		/// Its length, 23, must equal the count of Rows.Add calls below.
		/// </summary>
		public string[] rowNames = new string[23]{"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22"};
		
		private GemEnhanceData() { 
		    // DATA0 is all zeros, which keeps index 0 filled so that later indices match their
		    // rowIds.
		    Rows.Add(
 new GemEnhanceDataRow( "DATA0", "0", "0", "0" )
			);  
		    // DATA1 to DATA20 are four tiers of TYPE 1 to 5. Across the tiers, TYPE_DATA rises
		    // through 0.03, 0.04, 0.05 and 0.06, while RATE falls through 500, 300, 100 and 50.
		    Rows.Add(
 new GemEnhanceDataRow( "DATA1", "1", "0.03", "500" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA2", "2", "0.03", "500" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA3", "3", "0.03", "500" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA4", "4", "0.03", "500" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA5", "5", "0.03", "500" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA6", "1", "0.04", "300" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA7", "2", "0.04", "300" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA8", "3", "0.04", "300" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA9", "4", "0.04", "300" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA10", "5", "0.04", "300" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA11", "1", "0.05", "100" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA12", "2", "0.05", "100" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA13", "3", "0.05", "100" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA14", "4", "0.05", "100" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA15", "5", "0.05", "100" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA16", "1", "0.06", "50" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA17", "2", "0.06", "50" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA18", "3", "0.06", "50" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA19", "4", "0.06", "50" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA20", "5", "0.06", "50" )
			);  
		    // These two rows use TYPE 6 with the negative TYPE_DATA values -1 and -2, unlike the
		    // fractional tiers above.
		    Rows.Add(
 new GemEnhanceDataRow( "DATA21", "6", "-1", "300" )
			);  
		    Rows.Add(
 new GemEnhanceDataRow( "DATA22", "6", "-2", "100" )
			); 
		
		
		}
		public static GemEnhanceData Instance {
		    get {
		        return Nested.instance;
		    }
		}
 
		private class Nested
		{
		    /// <summary>
		    /// The empty static constructor defers building the table until Instance is first read.
		    /// </summary>
		    static Nested() { }
		    internal static readonly GemEnhanceData instance = new GemEnhanceData();
		}
		public List<GemEnhanceDataRow> Rows = new List<GemEnhanceDataRow>();
 
 
    /// <summary>
    /// Attempts to dynamically find the Google2uRow by string ID.
    /// </summary>
    /// <returns>IGoogle2uRow. Returns null if the rowIds does not match any row</returns>
    /// <param name="in_RowString">Enter the rowIds as a string</param>
	public IGoogle2uRow GetGenRow(string in_RowString){
		IGoogle2uRow returnRow = null;
		try{
			// Parse errors, null input and out-of-range numeric names all derive from
			// ArgumentException. They are logged, and the method returns null.
			returnRow = Rows[ (int)Enum.Parse(typeof(rowIds),in_RowString) ];
		}catch(System.ArgumentException){
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return returnRow;
	}
	
	/// <summary>
	/// Gets the generic version of GetRow()
	/// </summary>
	/// <param name="in_RowID">Enter the rowIds as an enumeration</param>
	public IGoogle2uRow GetGenRow(rowIds in_RowID){
		IGoogle2uRow returnRow = null;
		try{
		returnRow = Rows[ (int)in_RowID]; 
		}catch(KeyNotFoundException e){
			Debug.LogError(in_RowID + " not found: " + e.Message);
		}
		return returnRow;
	}
 
    /// <summary>
    /// Returns a strongly typed Row for code auto completion.  This will not work if you change your row into a custom class.
    /// </summary>
    /// <returns>The row. Returns null if the rowIds does not match any row</returns>
    /// <param name="in_RowID">Enter the rowIds as an enumeration</param>
	public GemEnhanceDataRow GetRow(rowIds in_RowID){
		GemEnhanceDataRow returnRow = null;
		try{
		returnRow = Rows[ (int)in_RowID]; 
		}catch(KeyNotFoundException e){
			Debug.LogError(in_RowID + " not found: " + e.Message);
		}
		return returnRow;
	}
	
    /// <summary>
    /// Returns a strongly typed Row from a string.  This will not work if you change your row into a custom class.
    /// </summary>
    /// <returns>The row. Returns null if the rowIds does not match any row</returns>
    /// <param name="in_RowString">Enter the rowIds as a string</param>
	public GemEnhanceDataRow GetRow(string in_RowString){
		GemEnhanceDataRow returnRow = null;
		try{
			returnRow = Rows[ (int)Enum.Parse(typeof(rowIds),in_RowString) ];
		}catch(System.ArgumentException){
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return returnRow;
	}
	
	
	/// <summary>
	/// The declaration order must match the order in which the constructor adds rows.
	/// </summary>
	public enum rowIds{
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
	
	}
	}

}
