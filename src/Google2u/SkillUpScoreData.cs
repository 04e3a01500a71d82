// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Forty-two rows of two integer columns, LEVELUP_SCORE then START_HP, are created once and shared
/// through Instance. Both lookup styles resolve to an index into Rows.
/// </summary>
public sealed class SkillUpScoreData : IGoogle2uDB
{
	/// <summary>
	/// These are forty-two names, DATA0 to DATA41, in the same order as rowIds and the Add calls
	/// below, so rowNames[i] labels Rows[i].
	/// </summary>
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22","DATA23","DATA24","DATA25","DATA26","DATA27","DATA28","DATA29","DATA30","DATA31","DATA32","DATA33","DATA34","DATA35","DATA36","DATA37","DATA38","DATA39","DATA40","DATA41",};

	/// <summary>
	/// Lookups index this list directly, so its order and count must match rowIds. Removing or
	/// reordering entries shifts which row an id returns.
	/// </summary>
	public List<SkillUpScoreDataRow> Rows = new List<SkillUpScoreDataRow>();

	/// <summary>
	/// Values run from 0 to 41 without gaps, and those numbers are the list positions rather than
	/// separate keys.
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
		DATA9 = 9,
		DATA10 = 10,
		DATA11 = 11,
		DATA12 = 12,
		DATA13 = 13,
		DATA14 = 14,
		DATA15 = 15,
		DATA16 = 16,
		DATA17 = 17,
		DATA18 = 18,
		DATA19 = 19,
		DATA20 = 20,
		DATA21 = 21,
		DATA22 = 22,
		DATA23 = 23,
		DATA24 = 24,
		DATA25 = 25,
		DATA26 = 26,
		DATA27 = 27,
		DATA28 = 28,
		DATA29 = 29,
		DATA30 = 30,
		DATA31 = 31,
		DATA32 = 32,
		DATA33 = 33,
		DATA34 = 34,
		DATA35 = 35,
		DATA36 = 36,
		DATA37 = 37,
		DATA38 = 38,
		DATA39 = 39,
		DATA40 = 40,
		/// <summary>
		/// The highest value, 41, equals Rows.Count - 1. A new row needs a new member here, a new
		/// name in rowNames and an Add call in the same position.
		/// </summary>
		DATA41 = 41,
	}
	
	/// <summary>
	/// Each call passes the id, LEVELUP_SCORE and START_HP as text, and the row constructor parses
	/// the two numbers and drops the id.
	/// </summary>
	private SkillUpScoreData()
	{
		Rows.Add(new SkillUpScoreDataRow("DATA0","0","150"));
		Rows.Add(new SkillUpScoreDataRow("DATA1","1000","135"));
		Rows.Add(new SkillUpScoreDataRow("DATA2","3904","148"));
		Rows.Add(new SkillUpScoreDataRow("DATA3","7171","158"));
		Rows.Add(new SkillUpScoreDataRow("DATA4","11040","166"));
		Rows.Add(new SkillUpScoreDataRow("DATA5","15429","173"));
		Rows.Add(new SkillUpScoreDataRow("DATA6","20282","179"));
		Rows.Add(new SkillUpScoreDataRow("DATA7","25558","185"));
		Rows.Add(new SkillUpScoreDataRow("DATA8","31226","190"));
		Rows.Add(new SkillUpScoreDataRow("DATA9","37260","195"));
		Rows.Add(new SkillUpScoreDataRow("DATA10","43640","199"));
		Rows.Add(new SkillUpScoreDataRow("DATA11","50347","203"));
		Rows.Add(new SkillUpScoreDataRow("DATA12","57366","208"));
		Rows.Add(new SkillUpScoreDataRow("DATA13","64684","212"));
		Rows.Add(new SkillUpScoreDataRow("DATA14","72289","215"));
		Rows.Add(new SkillUpScoreDataRow("DATA15","80171","219"));
		Rows.Add(new SkillUpScoreDataRow("DATA16","88320","222"));
		Rows.Add(new SkillUpScoreDataRow("DATA17","96729","226"));
		Rows.Add(new SkillUpScoreDataRow("DATA18","105388","229"));
		Rows.Add(new SkillUpScoreDataRow("DATA19","114291","232"));
		Rows.Add(new SkillUpScoreDataRow("DATA20","123431","235"));
		Rows.Add(new SkillUpScoreDataRow("DATA21","132804","238"));
		Rows.Add(new SkillUpScoreDataRow("DATA22","142402","241"));
		Rows.Add(new SkillUpScoreDataRow("DATA23","152220","244"));
		Rows.Add(new SkillUpScoreDataRow("DATA24","162255","247"));
		Rows.Add(new SkillUpScoreDataRow("DATA25","172500","249"));
		Rows.Add(new SkillUpScoreDataRow("DATA26","182953","252"));
		Rows.Add(new SkillUpScoreDataRow("DATA27","193609","255"));
		Rows.Add(new SkillUpScoreDataRow("DATA28","204464","257"));
		Rows.Add(new SkillUpScoreDataRow("DATA29","215515","260"));
		Rows.Add(new SkillUpScoreDataRow("DATA30","226758","262"));
		Rows.Add(new SkillUpScoreDataRow("DATA31","238189","265"));
		Rows.Add(new SkillUpScoreDataRow("DATA32","249807","267"));
		Rows.Add(new SkillUpScoreDataRow("DATA33","261608","269"));
		Rows.Add(new SkillUpScoreDataRow("DATA34","273589","272"));
		Rows.Add(new SkillUpScoreDataRow("DATA35","285747","274"));
		Rows.Add(new SkillUpScoreDataRow("DATA36","298080","276"));
		Rows.Add(new SkillUpScoreDataRow("DATA37","310586","278"));
		Rows.Add(new SkillUpScoreDataRow("DATA38","323262","280"));
		Rows.Add(new SkillUpScoreDataRow("DATA39","336106","282"));
		Rows.Add(new SkillUpScoreDataRow("DATA40","349116","285"));
		// LEVELUP_SCORE rises on every row, from 0 at DATA0 to 362289 here at DATA41. START_HP
		// dips from 150 to 135 at DATA1 and then climbs to 287.
		Rows.Add(new SkillUpScoreDataRow("DATA41","362289","287"));
	}
	
	private class NestedSkillUpScoreData
	{
		static NestedSkillUpScoreData() { }
		/// <summary>
		/// The instance is created on the first read of Instance and is never replaced, so every
		/// caller sees the same Rows list.
		/// </summary>
		internal static readonly SkillUpScoreData instance = new SkillUpScoreData();
	}
	
	public static SkillUpScoreData Instance
	{
		get
		{
			return NestedSkillUpScoreData.instance;
		}
	}
	
	#region Get By Enumeration
	
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow RowData = null;
		try {
			// Numeric text parses too, so "5" gives DATA5 and Rows[5], with values 15429 and 173.
			// "99" parses to an undefined value, and Rows[99] then throws
			// ArgumentOutOfRangeException; that is an ArgumentException, so it is logged below and
			// null is returned.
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

	public SkillUpScoreDataRow GetRow(rowIds in_RowID)
	{
		SkillUpScoreDataRow RowData = null;
		try {
			// The cast gives the index directly, so DATA10 returns Rows[10], with LEVELUP_SCORE
			// 43640 and START_HP 199.
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public SkillUpScoreDataRow GetRow(string in_RowString)
	{
		SkillUpScoreDataRow RowData = null;
		try {
			rowIds in_RowID = (rowIds)Enum.Parse(typeof(rowIds), in_RowString);
			RowData = Rows[(int)in_RowID];
		} catch (System.ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		// A null result means the name failed to parse or to resolve to a row, so callers need to
		// check it before reading fields.
		return RowData;
	}

	#endregion
}

} // namespace
