// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Eleven rows of four integer columns are built once and shared through Instance. Lookups by name
/// or by rowIds map straight to a position in Rows.
/// </summary>
public sealed class SkillUpData : IGoogle2uDB
{
	/// <summary>
	/// Entry i names Rows[i], so this list, rowIds and the constructor must keep the same order and
	/// the same length of 11.
	/// </summary>
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10",};

	public List<SkillUpDataRow> Rows = new List<SkillUpDataRow>();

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
		DATA9 = 9,
		DATA10 = 10,
	}
	
	/// <summary>
	/// Each call passes the id and then ATK_ENEMY, ADD_HP, DEF and STAMINA as text for the row
	/// constructor to parse, and the id itself is not stored. For example, row DATA5 becomes 20,
	/// 52, 28 and 494.
	/// </summary>
	private SkillUpData()
	{
		Rows.Add(new SkillUpDataRow("DATA0","4","32","8","400"));
		Rows.Add(new SkillUpDataRow("DATA1","8","36","12","419"));
		Rows.Add(new SkillUpDataRow("DATA2","11","40","16","438"));
		Rows.Add(new SkillUpDataRow("DATA3","14","44","20","457"));
		Rows.Add(new SkillUpDataRow("DATA4","17","48","24","476"));
		Rows.Add(new SkillUpDataRow("DATA5","20","52","28","494"));
		Rows.Add(new SkillUpDataRow("DATA6","24","56","32","513"));
		Rows.Add(new SkillUpDataRow("DATA7","27","59","36","532"));
		Rows.Add(new SkillUpDataRow("DATA8","30","63","40","551"));
		Rows.Add(new SkillUpDataRow("DATA9","33","67","44","570"));
		Rows.Add(new SkillUpDataRow("DATA10","36","71","48","588"));
	}
	
	private class NestedSkillUpData
	{
		static NestedSkillUpData() { }
		/// <summary>
		/// The instance is built on the first read of Instance, and the empty static constructor
		/// above is what delays it until then.
		/// </summary>
		internal static readonly SkillUpData instance = new SkillUpData();
	}
	
	public static SkillUpData Instance
	{
		get
		{
			return NestedSkillUpData.instance;
		}
	}
	
	#region Get By Enumeration
	
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow RowData = null;
		try {
			// A name outside rowIds, or a null string, throws an ArgumentException, since the null
			// case's exception derives from it. The exception is logged and the result stays null.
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
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}

	public SkillUpDataRow GetRow(rowIds in_RowID)
	{
		SkillUpDataRow RowData = null;
		try {
			// The enum value is the list index, so DATA10 (10) returns the eleventh and last row,
			// with STAMINA 588.
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public SkillUpDataRow GetRow(string in_RowString)
	{
		SkillUpDataRow RowData = null;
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
