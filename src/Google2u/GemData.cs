using UnityEngine;
using System;
using System.Collections.Generic;
 
namespace Google2u
{
	/// <summary>
	/// This is a single-row table of global limits and prices. The row is built once in the private
	/// constructor and is read through Instance.
	/// </summary>
	public sealed class GemData:IGoogle2uDB
	{
		/// <summary>
		/// This list must stay in step with the rowIds enum and with the order of Rows.
		/// </summary>
		public string[] rowNames = new string[1]{"DATA0"};
		
		private GemData() { 
		    // The positional arguments follow the constructor's parameter order. For example,
		    // EQUIP_MAX is 3, INVENTRY_MAX is 30, ENHANCE_RATE is 0.9, SUCCESS_RATE_GEM_B is 0.8
		    // and INVENTORY_BUY_MAX is 50.
		    Rows.Add(
 new GemDataRow( "DATA0", "3", "30", "0", "3", "0.9", "10", "1", "0.8", "0.9", "0", "0", "1", "60", "2", "5", "5", "50" )
			); 
		
		
		}
		public static GemData Instance {
		    get {
		        return Nested.instance;
		    }
		}
 
		private class Nested
		{
		    /// <summary>
		    /// The empty static constructor stops the type from being marked beforefieldinit. The
		    /// instance is then built on first access to Instance, and the runtime makes that
		    /// creation thread-safe.
		    /// </summary>
		    static Nested() { }
		    internal static readonly GemData instance = new GemData();
		}
		public List<GemDataRow> Rows = new List<GemDataRow>();
 
 
    /// <summary>
    /// Attempts to dynamically find the Google2uRow by string ID.
    /// </summary>
    /// <returns>IGoogle2uRow. Returns null if the rowIds does not match any row</returns>
    /// <param name="in_RowString">Enter the rowIds as a string</param>
	public IGoogle2uRow GetGenRow(string in_RowString){
		IGoogle2uRow returnRow = null;
		try{
			// Enum.Parse is case-sensitive and also accepts numeric text. A null string, an
			// unknown name or an index past the list all raise exceptions derived from
			// ArgumentException, which are logged here, and null is returned.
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
		// The enum value is used directly as a list index, so rowIds must list the rows in the
		// same order they are added to Rows.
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
	public GemDataRow GetRow(rowIds in_RowID){
		GemDataRow returnRow = null;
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
	public GemDataRow GetRow(string in_RowString){
		GemDataRow returnRow = null;
		try{
			returnRow = Rows[ (int)Enum.Parse(typeof(rowIds),in_RowString) ];
		}catch(System.ArgumentException){
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return returnRow;
	}
	
	
	/// <summary>
	/// The member order here is the row index. Reordering members without reordering Rows returns
	/// the wrong row.
	/// </summary>
	public enum rowIds{
	DATA0,
	
	
	}
	}

}
