// This table was written for the project in Google2u's layout.

using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Result-screen missions, one per TextListMission row (MISSION_ID). CONDITION_TYPE and
/// MISSION_TYPE follow ResultManager.FlashMission; REWARD_TYPE 1 gold, 2 exp, 3 retry life.
/// </summary>
public sealed class MissionData
{
	/// <summary>
	/// Rows sit in mission-id order, so Rows[i]._MISSION_ID equals i for all 46 rows (DATA0 to
	/// DATA45), and a mission can be looked up by its id as a list index.
	/// </summary>
	public List<MissionDataRow> Rows = new List<MissionDataRow>();

	/// <summary>
	/// Private, so the only instance is the one returned by Instance; it fills Rows once, and each
	/// string cell is converted by MissionDataRow.
	/// </summary>
	private MissionData()
	{
		// Cells after the ID are CONDITION_TYPE, MISSION_TYPE, MISSION_RATE, PRIORITY, MISSION_ID,
		// REWARD_TYPE and REWARD_VALUE. This row has condition 0, mission type 1, rate 1, priority
		// 20, id 0, and a gold reward of 15.
		Rows.Add(new MissionDataRow("DATA0","0","1","1","20","0","1","15"));
		// Rows 1 to 3 differ only in condition type (6, 7, 8), id and exp reward, which rises
		// 10000, 15000, 20000.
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
		// This is the first row with a rate below 1 (0.3) and the first retry-life reward:
		// REWARD_TYPE 3 with a value of 1.
		Rows.Add(new MissionDataRow("DATA11","5","0","0.3","30","11","3","1"));
		Rows.Add(new MissionDataRow("DATA12","0","1","1","22","12","3","3"));
		// From here most rows share condition 0, mission type 0, rate 0.05 and priority 40, and
		// differ only in id and reward. Rows 20, 29 and 37 switch to a gold reward of 1 or 2.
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
		// Rows 39 and 40 break the 0.05 run with rate 1 and priorities 1 and 6.
		Rows.Add(new MissionDataRow("DATA39","10","0","1","1","39","1","50"));
		Rows.Add(new MissionDataRow("DATA40","11","0","1","6","40","1","5"));
		Rows.Add(new MissionDataRow("DATA41","0","0","0.05","40","41","2","1000"));
		Rows.Add(new MissionDataRow("DATA42","5","0","0.05","40","42","2","1000"));
		Rows.Add(new MissionDataRow("DATA43","5","0","0.05","40","43","2","1000"));
		Rows.Add(new MissionDataRow("DATA44","0","1","0.3","23","44","1","30"));
		Rows.Add(new MissionDataRow("DATA45","6","0","0.2","31","45","1","5"));
	}
	
	/// <summary>
	/// Holder type for lazy creation: its static readonly field is built the first time Instance
	/// reads it, and the runtime runs that initializer once.
	/// </summary>
	private class NestedMissionData
	{
		/// <summary>
		/// An explicit static constructor, even an empty one, keeps the type from being marked
		/// beforefieldinit, so the table is built at first access and not earlier.
		/// </summary>
		static NestedMissionData() { }
		internal static readonly MissionData instance = new MissionData();
	}
	
	/// <summary>
	/// Every read returns the same MissionData, so all readers share one Rows list.
	/// </summary>
	public static MissionData Instance
	{
		get
		{
			return NestedMissionData.instance;
		}
	}
}

} // namespace
