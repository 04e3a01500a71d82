// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Row DATA0 holds 1000 while DATA1 to DATA3 hold 10 each; rows are found by list position.
/// </summary>
public sealed class ScoreData : IGoogle2uDB
{
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3",};

	public List<ScoreDataRow> Rows = new List<ScoreDataRow>();

	public enum rowIds
	{
		DATA0 = 0,
		DATA1 = 1,
		DATA2 = 2,
		DATA3 = 3,
	}
	
	/// <summary>
	/// Add order must match rowIds, since lookups use the enum value as the list index.
	/// </summary>
	private ScoreData()
	{
		Rows.Add(new ScoreDataRow("DATA0","1000"));
		Rows.Add(new ScoreDataRow("DATA1","10"));
		Rows.Add(new ScoreDataRow("DATA2","10"));
		Rows.Add(new ScoreDataRow("DATA3","10"));
	}
	
	private class NestedScoreData
	{
		static NestedScoreData() { }
		internal static readonly ScoreData instance = new ScoreData();
	}
	
	public static ScoreData Instance
	{
		get
		{
			return NestedScoreData.instance;
		}
	}
	
	#region Get By Enumeration
	
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow RowData = null;
		try {
			// A numeric string such as "3" parses too; an unknown name logs and returns null.
			rowIds in_RowID = (rowIds)Enum.Parse(typeof(rowIds), in_RowString);
			RowData = Rows[(int)in_RowID];
		} catch (System.ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return RowData;
	}
	
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow RowData = null;
		try {
			// An enum value cast from an int beyond 3 throws ArgumentOutOfRangeException, which
			// this catch does not handle.
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}

	public ScoreDataRow GetRow(rowIds in_RowID)
	{
		ScoreDataRow RowData = null;
		try {
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public ScoreDataRow GetRow(string in_RowString)
	{
		ScoreDataRow RowData = null;
		try {
			rowIds in_RowID = (rowIds)Enum.Parse(typeof(rowIds), in_RowString);
			RowData = Rows[(int)in_RowID];
		} catch (System.ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return RowData;
	}

	#endregion
}

} // namespace
