// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Result-screen missions, one per TextListMission row (MISSION_ID). CONDITION_TYPE and
/// MISSION_TYPE follow ResultManager.FlashMission; REWARD_TYPE 1 gold, 2 exp, 3 retry life.
/// </summary>
public sealed class MissionData : IGoogle2uDB
{
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22","DATA23","DATA24","DATA25","DATA26","DATA27","DATA28","DATA29","DATA30","DATA31","DATA32","DATA33","DATA34","DATA35","DATA36","DATA37","DATA38","DATA39","DATA40","DATA41","DATA42","DATA43","DATA44","DATA45",};

	public List<MissionDataRow> Rows = new List<MissionDataRow>();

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
		DATA41 = 41,
		DATA42 = 42,
		DATA43 = 43,
		DATA44 = 44,
		DATA45 = 45,
	}
	
	private MissionData()
	{
		Rows.Add(new MissionDataRow("DATA0","0","1","1","20","0","1","15"));
		Rows.Add(new MissionDataRow("DATA1","6","1","1","21","1","2","10000"));
		Rows.Add(new MissionDataRow("DATA2","7","1","1","21","2","2","15000"));
		Rows.Add(new MissionDataRow("DATA3","8","1","1","21","3","2","20000"));
		Rows.Add(new MissionDataRow("DATA4","1","0","1","1","4","1","30"));
		Rows.Add(new MissionDataRow("DATA5","1","2","1","2","5","1","10"));
		Rows.Add(new MissionDataRow("DATA6","4","3","1","10","6","1","20"));
		Rows.Add(new MissionDataRow("DATA7","10","3","1","10","7","1","20"));
		Rows.Add(new MissionDataRow("DATA8","3","0","1","5","8","1","5"));
		Rows.Add(new MissionDataRow("DATA9","4","0","1","4","9","2","100"));
		Rows.Add(new MissionDataRow("DATA10","2","0","1","3","10","2","300"));
		Rows.Add(new MissionDataRow("DATA11","5","0","0.3","30","11","3","1"));
		Rows.Add(new MissionDataRow("DATA12","0","1","1","22","12","3","3"));
		Rows.Add(new MissionDataRow("DATA13","0","0","0.05","40","13","2","1000"));
		Rows.Add(new MissionDataRow("DATA14","0","0","0.05","40","14","2","1000"));
		Rows.Add(new MissionDataRow("DATA15","0","0","0.05","40","15","2","1000"));
		Rows.Add(new MissionDataRow("DATA16","0","0","0.05","40","16","2","2000"));
		Rows.Add(new MissionDataRow("DATA17","0","0","0.05","40","17","2","1000"));
		Rows.Add(new MissionDataRow("DATA18","0","0","0.05","40","18","2","1000"));
		Rows.Add(new MissionDataRow("DATA19","0","0","0.05","40","19","2","1000"));
		Rows.Add(new MissionDataRow("DATA20","0","0","0.05","40","20","1","1"));
		Rows.Add(new MissionDataRow("DATA21","0","0","0.05","40","21","2","1000"));
		Rows.Add(new MissionDataRow("DATA22","0","0","0.05","40","22","2","1000"));
		Rows.Add(new MissionDataRow("DATA23","0","0","0.05","40","23","2","2000"));
		Rows.Add(new MissionDataRow("DATA24","0","0","0.05","40","24","2","100"));
		Rows.Add(new MissionDataRow("DATA25","0","0","0.05","40","25","2","3000"));
		Rows.Add(new MissionDataRow("DATA26","0","0","0.05","40","26","2","500"));
		Rows.Add(new MissionDataRow("DATA27","0","0","0.05","40","27","2","4444"));
		Rows.Add(new MissionDataRow("DATA28","0","0","0.05","40","28","2","1000"));
		Rows.Add(new MissionDataRow("DATA29","0","0","0.05","40","29","1","1"));
		Rows.Add(new MissionDataRow("DATA30","0","0","0.05","40","30","2","4444"));
		Rows.Add(new MissionDataRow("DATA31","0","0","0.05","40","31","2","2000"));
		Rows.Add(new MissionDataRow("DATA32","0","0","0.05","40","32","2","2000"));
		Rows.Add(new MissionDataRow("DATA33","0","0","0.05","40","33","2","1000"));
		Rows.Add(new MissionDataRow("DATA34","0","0","0.05","40","34","2","1000"));
		Rows.Add(new MissionDataRow("DATA35","0","0","0.05","40","35","2","2000"));
		Rows.Add(new MissionDataRow("DATA36","0","0","0.05","40","36","2","2000"));
		Rows.Add(new MissionDataRow("DATA37","0","0","0.05","40","37","1","2"));
		Rows.Add(new MissionDataRow("DATA38","0","0","0.05","40","38","2","2000"));
		Rows.Add(new MissionDataRow("DATA39","10","0","1","1","39","1","50"));
		Rows.Add(new MissionDataRow("DATA40","11","0","1","6","40","1","5"));
		Rows.Add(new MissionDataRow("DATA41","0","0","0.05","40","41","2","1000"));
		Rows.Add(new MissionDataRow("DATA42","5","0","0.05","40","42","2","1000"));
		Rows.Add(new MissionDataRow("DATA43","5","0","0.05","40","43","2","1000"));
		Rows.Add(new MissionDataRow("DATA44","0","1","0.3","23","44","1","30"));
		Rows.Add(new MissionDataRow("DATA45","6","0","0.2","31","45","1","5"));
	}
	
	private class NestedMissionData
	{
		static NestedMissionData() { }
		internal static readonly MissionData instance = new MissionData();
	}
	
	public static MissionData Instance
	{
		get
		{
			return NestedMissionData.instance;
		}
	}
	
	#region Get By Enumeration
	
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow RowData = null;
		try {
			rowIds in_RowID = (rowIds)Enum.Parse(typeof(rowIds), in_RowString);
			RowData = (IGoogle2uRow)Rows[(int)in_RowID];
		} catch (System.ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return RowData;
	}
	
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow RowData = null;
		try {
			RowData = (IGoogle2uRow)Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}

	public MissionDataRow GetRow(rowIds in_RowID)
	{
		MissionDataRow RowData = null;
		try {
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public MissionDataRow GetRow(string in_RowString)
	{
		MissionDataRow RowData = null;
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
