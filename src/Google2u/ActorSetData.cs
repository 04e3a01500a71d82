// This table was written for the project in Google2u's layout.

using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Enemy set draw per field: ActorManager draws _ARRAY_ID (an ActorManager.prefabSets index) by
/// _RATE among the rows of the field (_EX_FLAG rows only in expert mode). Sets 0-9 are the
/// special actors; field f uses the enemy sets 10+11f .. 20+11f.
/// </summary>
public sealed class ActorSetData
{
	/// <summary>
	/// Filled once, by the private constructor, in the order below. The list is shared by every
	/// reader of Instance, so any later change made through it is seen by every reader.
	/// </summary>
	public List<ActorSetDataRow> Rows = new List<ActorSetDataRow>();

	/// <summary>
	/// Private, so the nested holder below makes the only object. Each row is given as text. Going
	/// by how the set indices line up with the field rule above, the values are: the second is the
	/// field (0 to 9), the third the expert flag, the fourth the set index and the fifth the rate.
	/// </summary>
	private ActorSetData()
	{
		// Field 0 takes sets 10 to 20, which is 10 + 11·0 to 20 + 11·0, eleven rows. Every row in
		// the table has rate 10, so within a field each row weighs 10 out of 110, one chance in
		// eleven.
		Rows.Add(new ActorSetDataRow("DATA0","0","false","10","10"));
		Rows.Add(new ActorSetDataRow("DATA1","0","false","11","10"));
		Rows.Add(new ActorSetDataRow("DATA2","0","false","12","10"));
		Rows.Add(new ActorSetDataRow("DATA3","0","false","13","10"));
		Rows.Add(new ActorSetDataRow("DATA4","0","false","14","10"));
		Rows.Add(new ActorSetDataRow("DATA5","0","false","15","10"));
		Rows.Add(new ActorSetDataRow("DATA6","0","false","16","10"));
		Rows.Add(new ActorSetDataRow("DATA7","0","false","17","10"));
		Rows.Add(new ActorSetDataRow("DATA8","0","false","18","10"));
		Rows.Add(new ActorSetDataRow("DATA9","0","false","19","10"));
		// Last row of field 0 (set 20). The next row starts field 1 at set 21 = 10 + 11·1, so the
		// set indices run on from field to field with no gap or overlap.
		Rows.Add(new ActorSetDataRow("DATA10","0","false","20","10"));
		// The expert flag is false on every row of the table, so expert mode draws from the same
		// eleven rows of a field as normal mode does.
		Rows.Add(new ActorSetDataRow("DATA11","1","false","21","10"));
		Rows.Add(new ActorSetDataRow("DATA12","1","false","22","10"));
		Rows.Add(new ActorSetDataRow("DATA13","1","false","23","10"));
		Rows.Add(new ActorSetDataRow("DATA14","1","false","24","10"));
		Rows.Add(new ActorSetDataRow("DATA15","1","false","25","10"));
		Rows.Add(new ActorSetDataRow("DATA16","1","false","26","10"));
		Rows.Add(new ActorSetDataRow("DATA17","1","false","27","10"));
		Rows.Add(new ActorSetDataRow("DATA18","1","false","28","10"));
		Rows.Add(new ActorSetDataRow("DATA19","1","false","29","10"));
		Rows.Add(new ActorSetDataRow("DATA20","1","false","30","10"));
		Rows.Add(new ActorSetDataRow("DATA21","1","false","31","10"));
		Rows.Add(new ActorSetDataRow("DATA22","2","false","32","10"));
		Rows.Add(new ActorSetDataRow("DATA23","2","false","33","10"));
		Rows.Add(new ActorSetDataRow("DATA24","2","false","34","10"));
		Rows.Add(new ActorSetDataRow("DATA25","2","false","35","10"));
		Rows.Add(new ActorSetDataRow("DATA26","2","false","36","10"));
		Rows.Add(new ActorSetDataRow("DATA27","2","false","37","10"));
		Rows.Add(new ActorSetDataRow("DATA28","2","false","38","10"));
		Rows.Add(new ActorSetDataRow("DATA29","2","false","39","10"));
		Rows.Add(new ActorSetDataRow("DATA30","2","false","40","10"));
		Rows.Add(new ActorSetDataRow("DATA31","2","false","41","10"));
		Rows.Add(new ActorSetDataRow("DATA32","2","false","42","10"));
		Rows.Add(new ActorSetDataRow("DATA33","3","false","43","10"));
		Rows.Add(new ActorSetDataRow("DATA34","3","false","44","10"));
		Rows.Add(new ActorSetDataRow("DATA35","3","false","45","10"));
		Rows.Add(new ActorSetDataRow("DATA36","3","false","46","10"));
		Rows.Add(new ActorSetDataRow("DATA37","3","false","47","10"));
		Rows.Add(new ActorSetDataRow("DATA38","3","false","48","10"));
		Rows.Add(new ActorSetDataRow("DATA39","3","false","49","10"));
		Rows.Add(new ActorSetDataRow("DATA40","3","false","50","10"));
		Rows.Add(new ActorSetDataRow("DATA41","3","false","51","10"));
		Rows.Add(new ActorSetDataRow("DATA42","3","false","52","10"));
		Rows.Add(new ActorSetDataRow("DATA43","3","false","53","10"));
		Rows.Add(new ActorSetDataRow("DATA44","4","false","54","10"));
		Rows.Add(new ActorSetDataRow("DATA45","4","false","55","10"));
		Rows.Add(new ActorSetDataRow("DATA46","4","false","56","10"));
		Rows.Add(new ActorSetDataRow("DATA47","4","false","57","10"));
		Rows.Add(new ActorSetDataRow("DATA48","4","false","58","10"));
		Rows.Add(new ActorSetDataRow("DATA49","4","false","59","10"));
		Rows.Add(new ActorSetDataRow("DATA50","4","false","60","10"));
		Rows.Add(new ActorSetDataRow("DATA51","4","false","61","10"));
		Rows.Add(new ActorSetDataRow("DATA52","4","false","62","10"));
		Rows.Add(new ActorSetDataRow("DATA53","4","false","63","10"));
		Rows.Add(new ActorSetDataRow("DATA54","4","false","64","10"));
		Rows.Add(new ActorSetDataRow("DATA55","5","false","65","10"));
		Rows.Add(new ActorSetDataRow("DATA56","5","false","66","10"));
		Rows.Add(new ActorSetDataRow("DATA57","5","false","67","10"));
		Rows.Add(new ActorSetDataRow("DATA58","5","false","68","10"));
		Rows.Add(new ActorSetDataRow("DATA59","5","false","69","10"));
		Rows.Add(new ActorSetDataRow("DATA60","5","false","70","10"));
		Rows.Add(new ActorSetDataRow("DATA61","5","false","71","10"));
		Rows.Add(new ActorSetDataRow("DATA62","5","false","72","10"));
		Rows.Add(new ActorSetDataRow("DATA63","5","false","73","10"));
		Rows.Add(new ActorSetDataRow("DATA64","5","false","74","10"));
		Rows.Add(new ActorSetDataRow("DATA65","5","false","75","10"));
		Rows.Add(new ActorSetDataRow("DATA66","6","false","76","10"));
		Rows.Add(new ActorSetDataRow("DATA67","6","false","77","10"));
		Rows.Add(new ActorSetDataRow("DATA68","6","false","78","10"));
		Rows.Add(new ActorSetDataRow("DATA69","6","false","79","10"));
		Rows.Add(new ActorSetDataRow("DATA70","6","false","80","10"));
		Rows.Add(new ActorSetDataRow("DATA71","6","false","81","10"));
		Rows.Add(new ActorSetDataRow("DATA72","6","false","82","10"));
		Rows.Add(new ActorSetDataRow("DATA73","6","false","83","10"));
		Rows.Add(new ActorSetDataRow("DATA74","6","false","84","10"));
		Rows.Add(new ActorSetDataRow("DATA75","6","false","85","10"));
		Rows.Add(new ActorSetDataRow("DATA76","6","false","86","10"));
		Rows.Add(new ActorSetDataRow("DATA77","7","false","87","10"));
		Rows.Add(new ActorSetDataRow("DATA78","7","false","88","10"));
		Rows.Add(new ActorSetDataRow("DATA79","7","false","89","10"));
		Rows.Add(new ActorSetDataRow("DATA80","7","false","90","10"));
		Rows.Add(new ActorSetDataRow("DATA81","7","false","91","10"));
		Rows.Add(new ActorSetDataRow("DATA82","7","false","92","10"));
		Rows.Add(new ActorSetDataRow("DATA83","7","false","93","10"));
		Rows.Add(new ActorSetDataRow("DATA84","7","false","94","10"));
		Rows.Add(new ActorSetDataRow("DATA85","7","false","95","10"));
		Rows.Add(new ActorSetDataRow("DATA86","7","false","96","10"));
		Rows.Add(new ActorSetDataRow("DATA87","7","false","97","10"));
		Rows.Add(new ActorSetDataRow("DATA88","8","false","98","10"));
		Rows.Add(new ActorSetDataRow("DATA89","8","false","99","10"));
		Rows.Add(new ActorSetDataRow("DATA90","8","false","100","10"));
		Rows.Add(new ActorSetDataRow("DATA91","8","false","101","10"));
		Rows.Add(new ActorSetDataRow("DATA92","8","false","102","10"));
		Rows.Add(new ActorSetDataRow("DATA93","8","false","103","10"));
		Rows.Add(new ActorSetDataRow("DATA94","8","false","104","10"));
		Rows.Add(new ActorSetDataRow("DATA95","8","false","105","10"));
		Rows.Add(new ActorSetDataRow("DATA96","8","false","106","10"));
		Rows.Add(new ActorSetDataRow("DATA97","8","false","107","10"));
		Rows.Add(new ActorSetDataRow("DATA98","8","false","108","10"));
		// Field 9, the last one, takes sets 109 to 119 (10 + 99 to 20 + 99). Sets 0 to 9 appear in
		// no row, so a draw from this table never yields a special actor's set.
		Rows.Add(new ActorSetDataRow("DATA99","9","false","109","10"));
		Rows.Add(new ActorSetDataRow("DATA100","9","false","110","10"));
		Rows.Add(new ActorSetDataRow("DATA101","9","false","111","10"));
		Rows.Add(new ActorSetDataRow("DATA102","9","false","112","10"));
		Rows.Add(new ActorSetDataRow("DATA103","9","false","113","10"));
		Rows.Add(new ActorSetDataRow("DATA104","9","false","114","10"));
		Rows.Add(new ActorSetDataRow("DATA105","9","false","115","10"));
		Rows.Add(new ActorSetDataRow("DATA106","9","false","116","10"));
		Rows.Add(new ActorSetDataRow("DATA107","9","false","117","10"));
		Rows.Add(new ActorSetDataRow("DATA108","9","false","118","10"));
		// 110 rows in all, 11 for each of the 10 fields. A field 10 made by the same rule would
		// take sets 120 to 130 and would need eleven more rows here.
		Rows.Add(new ActorSetDataRow("DATA109","9","false","119","10"));
	}
	
	/// <summary>
	/// Holds the single instance, which is built the first time this class is touched. Nothing but
	/// the Instance getter touches it.
	/// </summary>
	private class NestedActorSetData
	{
		/// <summary>
		/// An explicit static constructor, even an empty one, makes the runtime run this class's
		/// initialisers at its first use and not earlier. The runtime also runs them only once,
		/// even when several threads reach Instance together.
		/// </summary>
		static NestedActorSetData() { }
		internal static readonly ActorSetData instance = new ActorSetData();
	}
	
	/// <summary>
	/// Every call returns the same object. The first call builds it and adds all 110 rows, which is
	/// why that call costs more than the later ones.
	/// </summary>
	public static ActorSetData Instance
	{
		get
		{
			return NestedActorSetData.instance;
		}
	}
}

} // namespace
