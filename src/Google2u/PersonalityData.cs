// This is an automatically generated class by Google2u. Do not modify this file
// as it will be overwritten with the next export. If you need to extend this class
// you should consider creating a partial class and adding your extensions there.

using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Four rows are built once in the private constructor and shared through Instance, and every
/// lookup turns a row id into a position in Rows.
/// </summary>
public sealed class PersonalityData : IGoogle2uDB
{
	public string[] rowNames = {"DATA0","DATA1","DATA2","DATA3",};

	public List<PersonalityDataRow> Rows = new List<PersonalityDataRow>();

	public enum rowIds
	{
		DATA0 = 0,
		DATA1 = 1,
		DATA2 = 2,
		DATA3 = 3,
	}
	
	/// <summary>
	/// The Add order is the lookup contract. Each rowIds value is used directly as a list index, so
	/// DATA2 = 2 must be the third row added (TYPE_DATA 35), and rowNames must keep the same order.
	/// </summary>
	private PersonalityData()
	{
		Rows.Add(new PersonalityDataRow("DATA0","0"));
		Rows.Add(new PersonalityDataRow("DATA1","15"));
		Rows.Add(new PersonalityDataRow("DATA2","35"));
		Rows.Add(new PersonalityDataRow("DATA3","70"));
	}
	
	private class NestedPersonalityData
	{
		/// <summary>
		/// The explicit static constructor stops the field from being initialized early. The
		/// instance is therefore created on the first read of Instance, only once, under the
		/// runtime's type-initialization lock.
		/// </summary>
		static NestedPersonalityData() { }
		internal static readonly PersonalityData instance = new PersonalityData();
	}
	
	public static PersonalityData Instance
	{
		get
		{
			return NestedPersonalityData.instance;
		}
	}
	
	#region Get By Enumeration
	
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow RowData = null;
		try {
			// Parsing is case-sensitive and also accepts numeric text, so "3" yields DATA3 and
			// returns Rows[3] with TYPE_DATA 70.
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

	public PersonalityDataRow GetRow(rowIds in_RowID)
	{
		PersonalityDataRow RowData = null;
		try {
			RowData = Rows[(int)in_RowID];
		} catch (KeyNotFoundException ex) {
			Debug.LogError(in_RowID + " not found: " + ex.Message);
		}
		return RowData;
	}
	
	public PersonalityDataRow GetRow(string in_RowString)
	{
		PersonalityDataRow RowData = null;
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
