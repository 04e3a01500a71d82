// This table was written for the project in Google2u's layout.

using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Gem skills. Row 0 is the empty-slot placeholder, rows 1-115 are 23 skills in rarities 1-5
/// (_RATE is the gacha weight), row 116 is the starting gem of a new save (weight 0). _TYPE_DATA
/// is drawn in MIN..MAX and stored x100; for type 7 it is the stop time, as _TIME.
/// </summary>
public sealed class GemItemData
{
	/// <summary>
	/// One row per gem, added in order, so a row's place in the list matches the number in its name
	/// (DATA0 at 0, DATA116 at 116). This holds as long as new rows are added only at the end.
	/// </summary>
	public List<GemItemDataRow> Rows = new List<GemItemDataRow>();

	/// <summary>
	/// The eleven text values of a row, by position: name, type, the _TYPE_DATA min and max, a time
	/// value, a number that drops by one per rarity step, rarity, weight, a gem name such as
	/// gem_heal_1, a skill key, and a last number shared by the rows of one element or kind.
	/// </summary>
	private GemItemData()
	{
		// The empty slot has type 0, every number 0 and weight 0, so a draw by weight can never
		// land on it.
		Rows.Add(new GemItemDataRow("DATA0","0","0","0","0","0","0","0","gem_empty","","0"));
		// Each skill takes five rows, rarity 1 to 5, with weights 100, 50, 20, 8 and 2: 180 per
		// skill, 23 × 180 = 4140 over the table. A rarity 1 row then comes up 100 times in 4140
		// and a rarity 5 row 2 times. Any rarity 5 row comes up 46 times in 4140, about 1.1 %.
		// This row draws 1 to 1.5, stored as 100 to 150.
		Rows.Add(new GemItemDataRow("DATA1","1","1","1.5","0","15","1","100","gem_heal_1","heal","69"));
		Rows.Add(new GemItemDataRow("DATA2","1","1.5","2","0","14","2","50","gem_heal_2","heal","69"));
		Rows.Add(new GemItemDataRow("DATA3","1","2","2.5","0","13","3","20","gem_heal_3","heal","69"));
		Rows.Add(new GemItemDataRow("DATA4","1","2.5","3","0","12","4","8","gem_heal_4","heal","69"));
		Rows.Add(new GemItemDataRow("DATA5","1","3","3.5","0","11","5","2","gem_heal_5","heal","69"));
		// Cure shares type 1 with heal and differs from it only in its name, key and numbers. At
		// each rarity its range is half of heal's, for example 0.5 to 0.75 against 1 to 1.5.
		Rows.Add(new GemItemDataRow("DATA6","1","0.5","0.75","0","10","1","100","gem_cure_1","cure","69"));
		Rows.Add(new GemItemDataRow("DATA7","1","0.75","1","0","9","2","50","gem_cure_2","cure","69"));
		Rows.Add(new GemItemDataRow("DATA8","1","1","1.25","0","8","3","20","gem_cure_3","cure","69"));
		Rows.Add(new GemItemDataRow("DATA9","1","1.25","1.5","0","7","4","8","gem_cure_4","cure","69"));
		Rows.Add(new GemItemDataRow("DATA10","1","1.5","1.75","0","6","5","2","gem_cure_5","cure","69"));
		// Types 2 to 6 are five patterns, each used by fire, ice and thunder. The three elements'
		// rows of one type and rarity hold the same numbers and differ only in name, key and last
		// value (65, 66, 67). Changing one element's row leaves the other two as they were.
		Rows.Add(new GemItemDataRow("DATA11","2","0.8","1.1","0","14","1","100","gem_fire_all_1","fire_all","65"));
		Rows.Add(new GemItemDataRow("DATA12","2","1.1","1.4","0","13","2","50","gem_fire_all_2","fire_all","65"));
		Rows.Add(new GemItemDataRow("DATA13","2","1.4","1.7","0","12","3","20","gem_fire_all_3","fire_all","65"));
		Rows.Add(new GemItemDataRow("DATA14","2","1.7","2","0","11","4","8","gem_fire_all_4","fire_all","65"));
		Rows.Add(new GemItemDataRow("DATA15","2","2","2.3","0","10","5","2","gem_fire_all_5","fire_all","65"));
		// Type 3 and type 4 have the same numbers at every rarity. The range is 0.3 wide and moves
		// up 0.3 per rarity, from 1 to 1.3 up to 2.2 to 2.5.
		Rows.Add(new GemItemDataRow("DATA16","3","1","1.3","0","12","1","100","gem_fire_cross_1","fire_cross","65"));
		Rows.Add(new GemItemDataRow("DATA17","3","1.3","1.6","0","11","2","50","gem_fire_cross_2","fire_cross","65"));
		Rows.Add(new GemItemDataRow("DATA18","3","1.6","1.9","0","10","3","20","gem_fire_cross_3","fire_cross","65"));
		Rows.Add(new GemItemDataRow("DATA19","3","1.9","2.2","0","9","4","8","gem_fire_cross_4","fire_cross","65"));
		Rows.Add(new GemItemDataRow("DATA20","3","2.2","2.5","0","8","5","2","gem_fire_cross_5","fire_cross","65"));
		Rows.Add(new GemItemDataRow("DATA21","4","1","1.3","0","12","1","100","gem_fire_x_1","fire_x","65"));
		Rows.Add(new GemItemDataRow("DATA22","4","1.3","1.6","0","11","2","50","gem_fire_x_2","fire_x","65"));
		Rows.Add(new GemItemDataRow("DATA23","4","1.6","1.9","0","10","3","20","gem_fire_x_3","fire_x","65"));
		Rows.Add(new GemItemDataRow("DATA24","4","1.9","2.2","0","9","4","8","gem_fire_x_4","fire_x","65"));
		Rows.Add(new GemItemDataRow("DATA25","4","2.2","2.5","0","8","5","2","gem_fire_x_5","fire_x","65"));
		// Type 5 has the highest ranges and the biggest step, 0.5 per rarity. At rarity 5 it draws
		// 3.5 to 4, stored as 350 to 400.
		Rows.Add(new GemItemDataRow("DATA26","5","1.5","2","0","10","1","100","gem_fire_center_1","fire_center","65"));
		Rows.Add(new GemItemDataRow("DATA27","5","2","2.5","0","9","2","50","gem_fire_center_2","fire_center","65"));
		Rows.Add(new GemItemDataRow("DATA28","5","2.5","3","0","8","3","20","gem_fire_center_3","fire_center","65"));
		Rows.Add(new GemItemDataRow("DATA29","5","3","3.5","0","7","4","8","gem_fire_center_4","fire_center","65"));
		Rows.Add(new GemItemDataRow("DATA30","5","3.5","4","0","6","5","2","gem_fire_center_5","fire_center","65"));
		// Type 6 is 0.4 wide and steps by 0.4 per rarity: 1.2 to 1.6 stored as 120 to 160 at
		// rarity 1, 2.8 to 3.2 at rarity 5.
		Rows.Add(new GemItemDataRow("DATA31","6","1.2","1.6","0","12","1","100","gem_fire_random_1","fire_random","65"));
		Rows.Add(new GemItemDataRow("DATA32","6","1.6","2","0","11","2","50","gem_fire_random_2","fire_random","65"));
		Rows.Add(new GemItemDataRow("DATA33","6","2","2.4","0","10","3","20","gem_fire_random_3","fire_random","65"));
		Rows.Add(new GemItemDataRow("DATA34","6","2.4","2.8","0","9","4","8","gem_fire_random_4","fire_random","65"));
		Rows.Add(new GemItemDataRow("DATA35","6","2.8","3.2","0","8","5","2","gem_fire_random_5","fire_random","65"));
		Rows.Add(new GemItemDataRow("DATA36","2","0.8","1.1","0","14","1","100","gem_ice_all_1","ice_all","66"));
		Rows.Add(new GemItemDataRow("DATA37","2","1.1","1.4","0","13","2","50","gem_ice_all_2","ice_all","66"));
		Rows.Add(new GemItemDataRow("DATA38","2","1.4","1.7","0","12","3","20","gem_ice_all_3","ice_all","66"));
		Rows.Add(new GemItemDataRow("DATA39","2","1.7","2","0","11","4","8","gem_ice_all_4","ice_all","66"));
		Rows.Add(new GemItemDataRow("DATA40","2","2","2.3","0","10","5","2","gem_ice_all_5","ice_all","66"));
		Rows.Add(new GemItemDataRow("DATA41","3","1","1.3","0","12","1","100","gem_ice_cross_1","ice_cross","66"));
		Rows.Add(new GemItemDataRow("DATA42","3","1.3","1.6","0","11","2","50","gem_ice_cross_2","ice_cross","66"));
		Rows.Add(new GemItemDataRow("DATA43","3","1.6","1.9","0","10","3","20","gem_ice_cross_3","ice_cross","66"));
		Rows.Add(new GemItemDataRow("DATA44","3","1.9","2.2","0","9","4","8","gem_ice_cross_4","ice_cross","66"));
		Rows.Add(new GemItemDataRow("DATA45","3","2.2","2.5","0","8","5","2","gem_ice_cross_5","ice_cross","66"));
		Rows.Add(new GemItemDataRow("DATA46","4","1","1.3","0","12","1","100","gem_ice_x_1","ice_x","66"));
		Rows.Add(new GemItemDataRow("DATA47","4","1.3","1.6","0","11","2","50","gem_ice_x_2","ice_x","66"));
		Rows.Add(new GemItemDataRow("DATA48","4","1.6","1.9","0","10","3","20","gem_ice_x_3","ice_x","66"));
		Rows.Add(new GemItemDataRow("DATA49","4","1.9","2.2","0","9","4","8","gem_ice_x_4","ice_x","66"));
		Rows.Add(new GemItemDataRow("DATA50","4","2.2","2.5","0","8","5","2","gem_ice_x_5","ice_x","66"));
		Rows.Add(new GemItemDataRow("DATA51","5","1.5","2","0","10","1","100","gem_ice_center_1","ice_center","66"));
		Rows.Add(new GemItemDataRow("DATA52","5","2","2.5","0","9","2","50","gem_ice_center_2","ice_center","66"));
		Rows.Add(new GemItemDataRow("DATA53","5","2.5","3","0","8","3","20","gem_ice_center_3","ice_center","66"));
		Rows.Add(new GemItemDataRow("DATA54","5","3","3.5","0","7","4","8","gem_ice_center_4","ice_center","66"));
		Rows.Add(new GemItemDataRow("DATA55","5","3.5","4","0","6","5","2","gem_ice_center_5","ice_center","66"));
		Rows.Add(new GemItemDataRow("DATA56","6","1.2","1.6","0","12","1","100","gem_ice_random_1","ice_random","66"));
		Rows.Add(new GemItemDataRow("DATA57","6","1.6","2","0","11","2","50","gem_ice_random_2","ice_random","66"));
		Rows.Add(new GemItemDataRow("DATA58","6","2","2.4","0","10","3","20","gem_ice_random_3","ice_random","66"));
		Rows.Add(new GemItemDataRow("DATA59","6","2.4","2.8","0","9","4","8","gem_ice_random_4","ice_random","66"));
		Rows.Add(new GemItemDataRow("DATA60","6","2.8","3.2","0","8","5","2","gem_ice_random_5","ice_random","66"));
		Rows.Add(new GemItemDataRow("DATA61","2","0.8","1.1","0","14","1","100","gem_thunder_all_1","thunder_all","67"));
		Rows.Add(new GemItemDataRow("DATA62","2","1.1","1.4","0","13","2","50","gem_thunder_all_2","thunder_all","67"));
		Rows.Add(new GemItemDataRow("DATA63","2","1.4","1.7","0","12","3","20","gem_thunder_all_3","thunder_all","67"));
		Rows.Add(new GemItemDataRow("DATA64","2","1.7","2","0","11","4","8","gem_thunder_all_4","thunder_all","67"));
		Rows.Add(new GemItemDataRow("DATA65","2","2","2.3","0","10","5","2","gem_thunder_all_5","thunder_all","67"));
		Rows.Add(new GemItemDataRow("DATA66","3","1","1.3","0","12","1","100","gem_thunder_cross_1","thunder_cross","67"));
		Rows.Add(new GemItemDataRow("DATA67","3","1.3","1.6","0","11","2","50","gem_thunder_cross_2","thunder_cross","67"));
		Rows.Add(new GemItemDataRow("DATA68","3","1.6","1.9","0","10","3","20","gem_thunder_cross_3","thunder_cross","67"));
		Rows.Add(new GemItemDataRow("DATA69","3","1.9","2.2","0","9","4","8","gem_thunder_cross_4","thunder_cross","67"));
		Rows.Add(new GemItemDataRow("DATA70","3","2.2","2.5","0","8","5","2","gem_thunder_cross_5","thunder_cross","67"));
		Rows.Add(new GemItemDataRow("DATA71","4","1","1.3","0","12","1","100","gem_thunder_x_1","thunder_x","67"));
		Rows.Add(new GemItemDataRow("DATA72","4","1.3","1.6","0","11","2","50","gem_thunder_x_2","thunder_x","67"));
		Rows.Add(new GemItemDataRow("DATA73","4","1.6","1.9","0","10","3","20","gem_thunder_x_3","thunder_x","67"));
		Rows.Add(new GemItemDataRow("DATA74","4","1.9","2.2","0","9","4","8","gem_thunder_x_4","thunder_x","67"));
		Rows.Add(new GemItemDataRow("DATA75","4","2.2","2.5","0","8","5","2","gem_thunder_x_5","thunder_x","67"));
		Rows.Add(new GemItemDataRow("DATA76","5","1.5","2","0","10","1","100","gem_thunder_center_1","thunder_center","67"));
		Rows.Add(new GemItemDataRow("DATA77","5","2","2.5","0","9","2","50","gem_thunder_center_2","thunder_center","67"));
		Rows.Add(new GemItemDataRow("DATA78","5","2.5","3","0","8","3","20","gem_thunder_center_3","thunder_center","67"));
		Rows.Add(new GemItemDataRow("DATA79","5","3","3.5","0","7","4","8","gem_thunder_center_4","thunder_center","67"));
		Rows.Add(new GemItemDataRow("DATA80","5","3.5","4","0","6","5","2","gem_thunder_center_5","thunder_center","67"));
		Rows.Add(new GemItemDataRow("DATA81","6","1.2","1.6","0","12","1","100","gem_thunder_random_1","thunder_random","67"));
		Rows.Add(new GemItemDataRow("DATA82","6","1.6","2","0","11","2","50","gem_thunder_random_2","thunder_random","67"));
		Rows.Add(new GemItemDataRow("DATA83","6","2","2.4","0","10","3","20","gem_thunder_random_3","thunder_random","67"));
		Rows.Add(new GemItemDataRow("DATA84","6","2.4","2.8","0","9","4","8","gem_thunder_random_4","thunder_random","67"));
		Rows.Add(new GemItemDataRow("DATA85","6","2.8","3.2","0","8","5","2","gem_thunder_random_5","thunder_random","67"));
		// Type 7 has min equal to max, so the drawn value is fixed. Here 0.04 stored ×100 gives 4,
		// the same as this row's time value. Each stop row keeps that match, from 0.05 and 5 up to
		// 0.08 and 8, and its weights follow the same 100-to-2 steps as every other skill.
		Rows.Add(new GemItemDataRow("DATA86","7","0.04","0.04","4","20","1","100","gem_stop_1","stop","68"));
		Rows.Add(new GemItemDataRow("DATA87","7","0.05","0.05","5","19","2","50","gem_stop_2","stop","68"));
		Rows.Add(new GemItemDataRow("DATA88","7","0.06","0.06","6","18","3","20","gem_stop_3","stop","68"));
		Rows.Add(new GemItemDataRow("DATA89","7","0.07","0.07","7","17","4","8","gem_stop_4","stop","68"));
		// Types 8 and 9 have the same numbers at every rarity. The time value rises by two per
		// rarity, 12 to 20. The range is 0.1 wide, so this row draws 0.2 to 0.3, stored as 20 to
		// 30.
		Rows.Add(new GemItemDataRow("DATA90","7","0.08","0.08","8","16","5","2","gem_stop_5","stop","68"));
		Rows.Add(new GemItemDataRow("DATA91","8","0.2","0.3","12","15","1","100","gem_atk_up_1","atk_up","71"));
		Rows.Add(new GemItemDataRow("DATA92","8","0.25","0.35","14","14","2","50","gem_atk_up_2","atk_up","71"));
		Rows.Add(new GemItemDataRow("DATA93","8","0.3","0.4","16","13","3","20","gem_atk_up_3","atk_up","71"));
		Rows.Add(new GemItemDataRow("DATA94","8","0.35","0.45","18","12","4","8","gem_atk_up_4","atk_up","71"));
		Rows.Add(new GemItemDataRow("DATA95","8","0.4","0.5","20","11","5","2","gem_atk_up_5","atk_up","71"));
		Rows.Add(new GemItemDataRow("DATA96","9","0.2","0.3","12","15","1","100","gem_def_up_1","def_up","71"));
		Rows.Add(new GemItemDataRow("DATA97","9","0.25","0.35","14","14","2","50","gem_def_up_2","def_up","71"));
		Rows.Add(new GemItemDataRow("DATA98","9","0.3","0.4","16","13","3","20","gem_def_up_3","def_up","71"));
		Rows.Add(new GemItemDataRow("DATA99","9","0.35","0.45","18","12","4","8","gem_def_up_4","def_up","71"));
		Rows.Add(new GemItemDataRow("DATA100","9","0.4","0.5","20","11","5","2","gem_def_up_5","def_up","71"));
		// Type 10 sits 0.05 below the atk_up rows at each rarity (0.15 to 0.25 against 0.2 to 0.3)
		// and has the same time values, 12 to 20.
		Rows.Add(new GemItemDataRow("DATA101","10","0.15","0.25","12","15","1","100","gem_stamina_down_1","stamina_down","70"));
		Rows.Add(new GemItemDataRow("DATA102","10","0.2","0.3","14","14","2","50","gem_stamina_down_2","stamina_down","70"));
		Rows.Add(new GemItemDataRow("DATA103","10","0.25","0.35","16","13","3","20","gem_stamina_down_3","stamina_down","70"));
		Rows.Add(new GemItemDataRow("DATA104","10","0.3","0.4","18","12","4","8","gem_stamina_down_4","stamina_down","70"));
		Rows.Add(new GemItemDataRow("DATA105","10","0.35","0.45","20","11","5","2","gem_stamina_down_5","stamina_down","70"));
		// Cooldown has the smallest values, 0.01 to 0.06, which stored ×100 come out between 1 and
		// 6. Its time value is 0, as for the heal and damage rows.
		Rows.Add(new GemItemDataRow("DATA106","11","0.01","0.02","0","25","1","100","gem_cooldown_1","cooldown","70"));
		Rows.Add(new GemItemDataRow("DATA107","11","0.02","0.03","0","24","2","50","gem_cooldown_2","cooldown","70"));
		Rows.Add(new GemItemDataRow("DATA108","11","0.03","0.04","0","23","3","20","gem_cooldown_3","cooldown","70"));
		Rows.Add(new GemItemDataRow("DATA109","11","0.04","0.05","0","22","4","8","gem_cooldown_4","cooldown","70"));
		Rows.Add(new GemItemDataRow("DATA110","11","0.05","0.06","0","21","5","2","gem_cooldown_5","cooldown","70"));
		// Type 12 widens by 0.1 per rarity, from 0.2 to 0.3 (stored 20 to 30) up to 0.6 to 0.7
		// (stored 60 to 70).
		Rows.Add(new GemItemDataRow("DATA111","12","0.2","0.3","12","20","1","100","gem_exp_up_1","exp_up","74"));
		Rows.Add(new GemItemDataRow("DATA112","12","0.3","0.4","14","19","2","50","gem_exp_up_2","exp_up","74"));
		Rows.Add(new GemItemDataRow("DATA113","12","0.4","0.5","16","18","3","20","gem_exp_up_3","exp_up","74"));
		Rows.Add(new GemItemDataRow("DATA114","12","0.5","0.6","18","17","4","8","gem_exp_up_4","exp_up","74"));
		Rows.Add(new GemItemDataRow("DATA115","12","0.6","0.7","20","16","5","2","gem_exp_up_5","exp_up","74"));
		// The starting gem reuses type 3, with a range just under the rarity 1 cross rows (1 to
		// 1.2 against 1 to 1.3). Its weight of 0 keeps it out of any draw by weight. Placing it
		// last leaves the 115 skill rows at places 1 to 115.
		Rows.Add(new GemItemDataRow("DATA116","3","1","1.2","0","12","1","0","gem_start","start","74"));
	}
	
	/// <summary>
	/// Holds the single instance. The class is touched only by the Instance getter, so the table is
	/// built at the first read of Instance.
	/// </summary>
	private class NestedGemItemData
	{
		/// <summary>
		/// With an explicit static constructor the runtime may not run the field initialiser ahead
		/// of the class's first use. It runs it once, even when several threads ask at the same
		/// time.
		/// </summary>
		static NestedGemItemData() { }
		internal static readonly GemItemData instance = new GemItemData();
	}
	
	/// <summary>
	/// Every call returns the same object with the same 117 rows. The first call pays for building
	/// them.
	/// </summary>
	public static GemItemData Instance
	{
		get
		{
			return NestedGemItemData.instance;
		}
	}
}

} // namespace
