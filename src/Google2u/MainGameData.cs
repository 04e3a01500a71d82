// This table was written for the project in Google2u's layout.

using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Game constants. Row i holds GameData.DATA_ID INT_* i in _DATA_VALUE_INT and FLOAT_* i in
/// _DATA_VALUE_FLOAT (comments: INT name / FLOAT name). Unread cells are 0.
/// </summary>
public sealed class MainGameData
{
	public List<MainGameDataRow> Rows = new List<MainGameDataRow>();

	private MainGameData()
	{
		Rows.Add(new MainGameDataRow("DATA0","0","0.5")); // FIELD_KIND_NUM / SCROLL_WAIT
		Rows.Add(new MainGameDataRow("DATA1","9","0.3")); // FIELD_CHANGE_NEED_LV / SCROLL_SPEED
		Rows.Add(new MainGameDataRow("DATA2","50","2")); // LVUP_NEED_EXP / CRITICAL_DAMAGE
		Rows.Add(new MainGameDataRow("DATA3","10","0")); // LVUP_NEED_EXP_COEF / ENEMY_ATK_1
		Rows.Add(new MainGameDataRow("DATA4","0","0")); // GET_EXP_1 / ENEMY_ATK_2
		Rows.Add(new MainGameDataRow("DATA5","0","0")); // GET_EXP_2 / ENEMY_ATK_3
		Rows.Add(new MainGameDataRow("DATA6","0","0.5")); // GET_EXP_3 / ENEMY_ATK_COEF
		Rows.Add(new MainGameDataRow("DATA7","1","0")); // GET_EXP_COEF / ENEMY_HP_BASE_1
		Rows.Add(new MainGameDataRow("DATA8","30","0")); // EQUIP_DROP_RATE_WEAPON / ENEMY_HP_BASE_2
		Rows.Add(new MainGameDataRow("DATA9","20","0")); // EQUIP_DROP_RATE_AMULET / ENEMY_HP_BASE_3
		Rows.Add(new MainGameDataRow("DATA10","30","0.05")); // EQUIP_DROP_RATE_ARMOR / ENEMY_HP_COEF
		Rows.Add(new MainGameDataRow("DATA11","20","30")); // EQUIP_DROP_RATE_RING / STONE_HP_BASE
		Rows.Add(new MainGameDataRow("DATA12","0","2")); // EQUIP_PLUS_MAX / STONE_HP_COEF
		Rows.Add(new MainGameDataRow("DATA13","70","1")); // SET_RATE_ENEMY / ENEMY_ATTACK_TIME_RAND
		Rows.Add(new MainGameDataRow("DATA14","8","0.3")); // SET_RATE_TREASURE / POTION_PREV_WAIT
		Rows.Add(new MainGameDataRow("DATA15","0","0.3")); // SET_RATE_STONE / POTION_AFTER_WAIT
		Rows.Add(new MainGameDataRow("DATA16","8","0.3")); // SET_RATE_POTION / TREASURE_PREV_WAIT
		Rows.Add(new MainGameDataRow("DATA17","10","0.3")); // STONE_SCORE_BASE / TREASURE_AFTER_WAIT
		Rows.Add(new MainGameDataRow("DATA18","1","1")); // STONE_SCORE_COEF / EQUIP_PLUS_MAX
		Rows.Add(new MainGameDataRow("DATA19","10","0.5")); // OVER_KILL_AMOUNT / OVER_KILL_COEF
		Rows.Add(new MainGameDataRow("DATA20","2","1.5")); // MOVE_DAMAGE_BASE / ARROW_TIME
		Rows.Add(new MainGameDataRow("DATA21","1","1")); // MOVE_DAMAGE_COEF / ARROW_PLAY_TIME
		Rows.Add(new MainGameDataRow("DATA22","6","10")); // SET_RATE_ARROW / ARROW_ATK_BASE
		Rows.Add(new MainGameDataRow("DATA23","5","0.5")); // GET_EXP_ARROW_BASE / ARROW_ATK_COEF
		Rows.Add(new MainGameDataRow("DATA24","1","0.3")); // GET_EXP_ARROW_COEF / STUN_TIME
		Rows.Add(new MainGameDataRow("DATA25","2","1")); // EQUIP_DROP_LV_RATE_MINUS_5 / ENEMY_ALERT_START_TIME
		Rows.Add(new MainGameDataRow("DATA26","4","0.5")); // EQUIP_DROP_LV_RATE_MINUS_4 / STAMINA_WAIT
		Rows.Add(new MainGameDataRow("DATA27","6","2")); // EQUIP_DROP_LV_RATE_MINUS_3 / STAMINA_HEAL_TIME
		Rows.Add(new MainGameDataRow("DATA28","10","0.5")); // EQUIP_DROP_LV_RATE_MINUS_2 / STAB_ATK_COEF
		Rows.Add(new MainGameDataRow("DATA29","15","0.5")); // EQUIP_DROP_LV_RATE_MINUS_1 / STAB_STAMINA_COEF
		Rows.Add(new MainGameDataRow("DATA30","20","0.5")); // EQUIP_DROP_LV_DATE_PLUS_0 / ESCAPE_WAIT
		Rows.Add(new MainGameDataRow("DATA31","15","0.1")); // EQUIP_DROP_LV_DATE_PLUS_1 / BLANK_WAIT
		Rows.Add(new MainGameDataRow("DATA32","10","0.5")); // EQUIP_DROP_LV_DATE_PLUS_2 / BUFFER_ICON_WAIT
		Rows.Add(new MainGameDataRow("DATA33","6","0.5")); // EQUIP_DROP_LV_DATE_PLUS_3 / FOOD_WAIT
		Rows.Add(new MainGameDataRow("DATA34","4","0.2")); // EQUIP_DROP_LV_DATE_PLUS_4 / TRUSH_HEAL_HP_COEF
		Rows.Add(new MainGameDataRow("DATA35","2","0.3")); // EQUIP_DROP_LV_DATE_PLUS_5 / HP_ALERT_COEF
		Rows.Add(new MainGameDataRow("DATA36","9999","0")); // STAMINA_MAX / NPC_SUCCESS_COEF
		Rows.Add(new MainGameDataRow("DATA37","1","0.5")); // NPC_PREV_BLANK_NUM / NPC_AFTER_WAIT
		Rows.Add(new MainGameDataRow("DATA38","1","30")); // NPC_AFTER_BLANK_NUM / RETRY_HEAL_TIME
		Rows.Add(new MainGameDataRow("DATA39","4","0.5")); // SET_RATE_NPC / RANKUP_ARROW_WAIT
		Rows.Add(new MainGameDataRow("DATA40","5","0.5")); // RETRY_MAX / EXP_COMBO_COEF
		Rows.Add(new MainGameDataRow("DATA41","3","0.5")); // FIELD_START_BLANK_NUM / FOOD_AFTER_WAIT
		Rows.Add(new MainGameDataRow("DATA42","2","0")); // BOSS_ITEM_PREV_BLANK_NUM / NPC_RESULT_AFTER_WAIT
		Rows.Add(new MainGameDataRow("DATA43","4","1")); // BOSS_ITEM_AFTER_BLANK_NUM / OVER_KILL_MAX_COEF
		Rows.Add(new MainGameDataRow("DATA44","2","5")); // BOSS_AFTER_BLANK_NUM / LEVEL_POINT_BASE_ATK
		Rows.Add(new MainGameDataRow("DATA45","3","5")); // AREA_MAX_TREASURE / LEVEL_POINT_BASE_DEF
		Rows.Add(new MainGameDataRow("DATA46","3","5")); // AREA_MAX_POTION / LEVEL_POINT_BASE_HEAL
		Rows.Add(new MainGameDataRow("DATA47","3","15")); // AREA_MAX_ARROW / LEVEL_POINT_BASE_STAMINA
		Rows.Add(new MainGameDataRow("DATA48","1","1")); // AREA_MAX_NPC / LEVEL_POINT_COEF_ATK
		Rows.Add(new MainGameDataRow("DATA49","999","1")); // HP_MAX / LEVEL_POINT_COEF_DEF
		Rows.Add(new MainGameDataRow("DATA50","999","1")); // ATK_MAX / LEVEL_POINT_COEF_HEAL
		Rows.Add(new MainGameDataRow("DATA51","999","3")); // DEF_MAX / LEVEL_POINT_COEF_STAMINA
		Rows.Add(new MainGameDataRow("DATA52","999","0.3")); // HEAL_MAX / POTION_RATE_UP_HP
		Rows.Add(new MainGameDataRow("DATA53","99999","0.7")); // GOLD_MAX / POTION_RATE_DOWN_HP
		Rows.Add(new MainGameDataRow("DATA54","100","1")); // PLAYER_DAMAGE_COEF / DIRECTIONAL_LIGHT_INTENSITY_NOON
		Rows.Add(new MainGameDataRow("DATA55","1","0.7")); // RETRY_NEED_LIFE / DIRECTIONAL_LIGHT_INTENSITY_EVENING
		Rows.Add(new MainGameDataRow("DATA56","0","0.3")); // - / DIRECTIONAL_LIGHT_INTENSITY_NIGHT
		Rows.Add(new MainGameDataRow("DATA57","0","0.5")); // - / POINT_LIGHT_INTENSITY_NOON
		Rows.Add(new MainGameDataRow("DATA58","0","1")); // - / POINT_LIGHT_INTENSITY_EVENING
		Rows.Add(new MainGameDataRow("DATA59","0","1.5")); // - / POINT_LIGHT_INTENSITY_NIGHT
		Rows.Add(new MainGameDataRow("DATA60","0","1")); // - / REFRECTION_INTENSITY_NOON
		Rows.Add(new MainGameDataRow("DATA61","0","0.7")); // - / REFRECTION_INTENSITY_EVENING
		Rows.Add(new MainGameDataRow("DATA62","0","0.4")); // - / REFRECTION_INTENSITY_NIGHT
		Rows.Add(new MainGameDataRow("DATA63","0","1.5")); // - / EXPERT_MODE_ATK_COEF
		Rows.Add(new MainGameDataRow("DATA64","0","1.5")); // - / EXPERT_MODE_HP_COEF
		Rows.Add(new MainGameDataRow("DATA65","0","1.5")); // - / EXPERT_MODE_SCORE_COEF
		Rows.Add(new MainGameDataRow("DATA66","0","1")); // - / RANK1_PANEL_WAIT
		Rows.Add(new MainGameDataRow("DATA67","0","2")); // - / RETRY_LIFE_PC_COEF
		Rows.Add(new MainGameDataRow("DATA68","0","1.5")); // - / EXPER_MODE_EXP_COEF
	}
	
	private class NestedMainGameData
	{
		static NestedMainGameData() { }
		internal static readonly MainGameData instance = new MainGameData();
	}
	
	public static MainGameData Instance
	{
		get
		{
			return NestedMainGameData.instance;
		}
	}
}

} // namespace
