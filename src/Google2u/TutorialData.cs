// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Script of the tutorial run: (EVENT_ID, EVENT_LEN, TEXT_ID) per entry, as EndingData.
/// EVENT_ID 9 ends the tutorial; TEXT_ID 0 shows no fairy text. Each block's fairy text is on
/// the blank row before its event.
/// </summary>
public sealed class TutorialData : IGoogle2uDB
{
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16",};

	public List<TutorialDataRow> Rows = new List<TutorialDataRow>();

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
	}
	
	private TutorialData()
	{
		Rows.Add(new TutorialDataRow("DATA0","0","3","280"));
		Rows.Add(new TutorialDataRow("DATA1","4","1","0"));
		Rows.Add(new TutorialDataRow("DATA2","0","1","281"));
		Rows.Add(new TutorialDataRow("DATA3","5","1","0"));
		Rows.Add(new TutorialDataRow("DATA4","0","1","282"));
		Rows.Add(new TutorialDataRow("DATA5","1","1","0"));
		Rows.Add(new TutorialDataRow("DATA6","0","1","283"));
		Rows.Add(new TutorialDataRow("DATA7","3","1","0"));
		Rows.Add(new TutorialDataRow("DATA8","0","1","284"));
		Rows.Add(new TutorialDataRow("DATA9","6","1","0"));
		Rows.Add(new TutorialDataRow("DATA10","0","1","285"));
		Rows.Add(new TutorialDataRow("DATA11","8","1","0"));
		Rows.Add(new TutorialDataRow("DATA12","0","1","286"));
		Rows.Add(new TutorialDataRow("DATA13","11","1","0"));
		Rows.Add(new TutorialDataRow("DATA14","0","1","287"));
		Rows.Add(new TutorialDataRow("DATA15","9","1","0"));
		Rows.Add(new TutorialDataRow("DATA16","0","5","0"));
	}
	
	private class NestedTutorialData
	{
		static NestedTutorialData() { }
		internal static readonly TutorialData instance = new TutorialData();
	}
	
	public static TutorialData Instance
	{
		get
		{
			return NestedTutorialData.instance;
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

	public TutorialDataRow GetRow(rowIds in_RowID)
	{
		TutorialDataRow RowData = null;
		try {
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public TutorialDataRow GetRow(string in_RowString)
	{
		TutorialDataRow RowData = null;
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
