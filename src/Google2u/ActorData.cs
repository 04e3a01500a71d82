using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
/// <summary>
/// Single shared table of the actor rows; the constructor is private, so reach it through Instance.
/// </summary>
public sealed class ActorData : IGoogle2uDB
{
	#region DB Implementation
	/// <summary>
	/// Add order fixes each row's index, and lookups take that index from the rowIds value, so
	/// DATA3 is Rows[3].
	/// </summary>
	private ActorData()
	{
		Rows.Add(new ActorDataRow("DATA0", "-1.25", "10", "0"));
		Rows.Add(new ActorDataRow("DATA1", "-4", "10", "2"));
		Rows.Add(new ActorDataRow("DATA2", "-2", "4", "0"));
		Rows.Add(new ActorDataRow("DATA3", "-0.75", "1", "4"));
		Rows.Add(new ActorDataRow("DATA4", "-2.5", "1", "0"));
	}

	/// <summary>
	/// Same names in the same order as rowIds and the rows added in the constructor.
	/// </summary>
	public string[] rowNames = new string[]{
		"DATA0",
		"DATA1",
		"DATA2",
		"DATA3",
		"DATA4"
	};

	public List<ActorDataRow> Rows = new List<ActorDataRow>();

	public static ActorData Instance
	{
		get
		{
			return NestedActorData.instance;
		}
	}

	/// <summary>sn</summary>
	/// <description>Obtains a generic row from the DB using the RowString</description>
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		IGoogle2uRow rtnRow = null;
		try
		{
			// Enum.Parse is case-sensitive. Unknown names, null and numeric strings past the last
			// row all raise an ArgumentException subtype, which is logged, and null is returned.
			rtnRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			return rtnRow;
		}
		catch (System.ArgumentException)
		{
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return rtnRow;
	}

	/// <summary>sn</summary>
	/// <description>Obtains a generic row from the DB using the RowEnum</description>
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow rtnRow = null;
		try
		{
			rtnRow = Rows [((int)in_RowID)];
		}
		catch (KeyNotFoundException e)
		{
			Debug.LogError(in_RowID + " not found: " + e.Message);
		}
		return rtnRow;
	}
	
	/// <summary>sn</summary>
	/// <description>Obtains an ActorDataRow from the DB using the RowEnum</description>
	public ActorDataRow GetRow(rowIds in_RowID)
	{
		ActorDataRow rtnRow = null;
		try
		{
			rtnRow = Rows [((int)in_RowID)];
		}
		catch (KeyNotFoundException e)
		{
			Debug.LogError(in_RowID + " not found: " + e.Message);
		}
		return rtnRow;
	}
	/// <summary>sn</summary>
	/// <description>Obtains an ActorDataRow from the DB using the RowString</description>
	public ActorDataRow GetRow(string in_RowString)
	{
		ActorDataRow rtnRow = null;
		try
		{
			rtnRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			return rtnRow;
		}
		catch (System.ArgumentException)
		{
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return rtnRow;
	}

	// This is a TRUE Singlton	
	class NestedActorData
	{
		// Explicit static constructor to tell C# compiler
		// not to mark type as beforefieldinit
		static NestedActorData()
		{
		}
		
		/// <summary>
		/// Built on the first read of Instance; static initialization runs only once, even across
		/// threads.
		/// </summary>
		internal static readonly ActorData instance = new ActorData();
	}
	#endregion DB Implementation

	#region Enums
	public enum rowIds 
	{
		DATA0,
		DATA1,
		DATA2,
		DATA3,
		DATA4,
	}
	#endregion Enums
}
}
