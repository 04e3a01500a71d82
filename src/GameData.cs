/*
 * Game-wide static accessors that read tuning values from spreadsheet-backed tables (MainGameData,
 * SkillUpData, SkillUpScoreData, TextList, BonusData), and read and write the player's save state
 * through ObscuredPrefs string keys. Most getters and setters wrap a single key, and defaults are
 * supplied at read time rather than stored. The adders read the current value, clamp it against a
 * cap taken from a table, and write it back. SaveDataInit seeds a new character, and its order
 * matters because the language it stores decides the default name. Timed features (retry life,
 * daily flags, bonus) store DateTime.Now as a ToBinary string and compare against it on later
 * reads.
 */
using UnityEngine;
using System;
using Google2u;
using CodeStage.AntiCheat.ObscuredTypes;
public static class GameData
{
    /// <summary>
    /// Each member is used as a row index into MainGameData.Instance.Rows, and the caller picks the
    /// _DATA_VALUE_FLOAT or _DATA_VALUE_INT column; the name prefix tells which column the caller
    /// reads. The index is the member's position, so inserting or reordering members changes which
    /// sheet row every later member reads.
    /// </summary>
    public enum DATA_ID
	{
		FLOAT_SCROLL_WAIT,// オープニングスタンバイ(偶数がスタンバイ,奇数が実行時)
		FLOAT_SCROLL_SPEED,// オープニングのスクロール速度倍率

		FLOAT_CRITICAL_DAMAGE,// クリティカルヒット(ソードスラッシュ)
		FLOAT_ENEMY_ATK_1,// 0～12999で減算
		FLOAT_ENEMY_ATK_2,// 13000から加算開始
		FLOAT_ENEMY_ATK_3,// 20000から加算
		FLOAT_ENEMY_ATK_COEF,// 敵のAtk算出上限のレベル影響係数

		FLOAT_ENEMY_HP_BASE_1,// 0～12999で減算
		FLOAT_ENEMY_HP_BASE_2,// 13000から加算開始
		FLOAT_ENEMY_HP_BASE_3,// 20000から加算
		FLOAT_ENEMY_HP_COEF,// 敵のHp算出上限のレベル影響係数


		FLOAT_STONE_HP_BASE,// 石 減算乗算ベース
		FLOAT_STONE_HP_COEF,// 石 減算乗算上昇係数

		FLOAT_ENEMY_ATTACK_TIME_RAND,// 敵の構え時間減算量

		FLOAT_POTION_PREV_WAIT,// 特定ステージの表示前
		FLOAT_POTION_AFTER_WAIT,// 特定ステージの消去後
		FLOAT_TREASURE_PREV_WAIT,// 装備ステージの表示前
		FLOAT_TREASURE_AFTER_WAIT,// 装備ステージの消去後

		FLOAT_EQUIP_PLUS_MAX, // 装備プラスのMax値(game向けプラス倍率に使用
		FLOAT_OVER_KILL_COEF,// 復活条件の倍率
		FLOAT_ARROW_TIME,
		FLOAT_ARROW_PLAY_TIME,// 表示時間
		FLOAT_ARROW_ATK_BASE,// 連射のダメージ補正
		FLOAT_ARROW_ATK_COEF,// 連射　基礎攻撃力参照倍率

		FLOAT_STUN_TIME,// スタンのポーズ時間
		FLOAT_ENEMY_ALERT_START_TIME,// 攻撃直前 スタートポーズ時間
		FLOAT_STAMINA_WAIT,// 攻撃待ち時間
		FLOAT_STAMINA_HEAL_TIME,// スタミナ回復時間
		FLOAT_STAB_ATK_COEF,// 突き攻撃力補正
		FLOAT_STAB_STAMINA_COEF,// 突き攻撃　スタミナ補正
		FLOAT_ESCAPE_WAIT,// 敵の消失演出時間

		FLOAT_BLANK_WAIT,// 空白白演出時間
		FLOAT_BUFFER_ICON_WAIT,// 掛け合わせ表示演出時間
		FLOAT_FOOD_WAIT,// 回復表示演出時間
		FLOAT_TRUSH_HEAL_HP_COEF,// 回復量 割合
		FLOAT_HP_ALERT_COEF,// Hpアラートが表示される割合

		FLOAT_NPC_SUCCESS_COEF,// NPC救助時回復量 割合
		FLOAT_NPC_AFTER_WAIT,// 空白後　NPC表示演出待ち時間

		FLOAT_RETRY_HEAL_TIME,// リトライ条件の回復時間
		FLOAT_RANKUP_ARROW_WAIT,

		FLOAT_EXP_COMBO_COEF,// コンボ経験値算出倍率
		FLOAT_FOOD_AFTER_WAIT,// 空白後　回復表示演出待ち時間
		FLOAT_NPC_RESULT_AFTER_WAIT,// リザルト表示後の経過時間


		FLOAT_OVER_KILL_MAX_COEF,// 上限回数
		FLOAT_LEVEL_POINT_BASE_ATK,// レベルポイントベース（意識的に偶数としている他資料新規作成禁止
		FLOAT_LEVEL_POINT_BASE_DEF,// レベルポイントベース
		FLOAT_LEVEL_POINT_BASE_HEAL,// レベルポイントベース
		FLOAT_LEVEL_POINT_BASE_STAMINA,// レベルポイントベース
		FLOAT_LEVEL_POINT_COEF_ATK,// Atk上限への影響
		FLOAT_LEVEL_POINT_COEF_DEF,// Def上限への影響
		FLOAT_LEVEL_POINT_COEF_HEAL,// Heal上限への影響
		FLOAT_LEVEL_POINT_COEF_STAMINA,// Stamina上限への影響

		FLOAT_POTION_RATE_UP_HP,// ポーションの恩恵割合 Hp　プラス
		FLOAT_POTION_RATE_DOWN_HP,//ポーションの恩恵割合　 ダメージ　マイナス


		FLOAT_DIRECTIONAL_LIGHT_INTENSITY_NOON,//DirectionalLightの明るさ　昼
		FLOAT_DIRECTIONAL_LIGHT_INTENSITY_EVENING,//DirectionalLightの明るさ　夕
		FLOAT_DIRECTIONAL_LIGHT_INTENSITY_NIGHT,//DirectionalLightの明るさ　夜
		
		FLOAT_POINT_LIGHT_INTENSITY_NOON,//PointLightの明るさ　昼
		FLOAT_POINT_LIGHT_INTENSITY_EVENING,//PointLightの明るさ　夕
		FLOAT_POINT_LIGHT_INTENSITY_NIGHT,//PointLightの明るさ　夜

		FLOAT_REFRECTION_INTENSITY_NOON,//環境光の反射の明るさ　昼
		FLOAT_REFRECTION_INTENSITY_EVENING,//環境光の反射の明るさ　夕
		FLOAT_REFRECTION_INTENSITY_NIGHT,//環境光の反射の明るさ　夜

        FLOAT_EXPERT_MODE_ATK_COEF,//エキスパートモードの攻撃力増加割合
        FLOAT_EXPERT_MODE_HP_COEF,//エキスパートモードののHP増加割合
        FLOAT_EXPERT_MODE_SCORE_COEF,//エキスパートモードのスコア割合

        FLOAT_RANK1_PANEL_WAIT,//１位到達時の演出待ち時間

        FLOAT_RETRY_LIFE_PC_COEF,//リトライライフのパソコン時の倍率
        FLOAT_EXPER_MODE_EXP_COEF,// エキスパートモードの経験値上昇率

		/// <summary>
		/// Numbering restarts at 0 here, so each INT id shares its numeric value with a FLOAT id.
		/// For example, INT_FIELD_KIND_NUM equals FLOAT_SCROLL_WAIT, and INT_FIELD_CHANGE_NEED_LV
		/// equals FLOAT_SCROLL_SPEED. Such pairs read the same row and differ only in the column
		/// accessed.
		/// </summary>
		INT_FIELD_KIND_NUM = 0, // エリアごとのフィールド数
		INT_FIELD_CHANGE_NEED_LV,// フィールドが変化するConstLvの値
		INT_LVUP_NEED_EXP,// レベルアップのに必要な経験値 初期値
		INT_LVUP_NEED_EXP_COEF,// レベルアップに必要な経験値上昇値
		INT_GET_EXP_1,//敵1 の 経験値
		INT_GET_EXP_2,//敵2 の 経験値
		INT_GET_EXP_3,//敵3 の 経験値
		INT_GET_EXP_COEF,//経験値上昇
		INT_EQUIP_DROP_RATE_WEAPON,// 装備品の出現比率 武器
		INT_EQUIP_DROP_RATE_AMULET,// 装備品の出現比率 お守り
		INT_EQUIP_DROP_RATE_ARMOR,// 装備品の出現比率 よろい
		INT_EQUIP_DROP_RATE_RING,// 装備品の出現比率 ゆびわ
		INT_EQUIP_PLUS_MAX,// 装備プラスの増加数
		INT_SET_RATE_ENEMY,// Enemy出現確率
		INT_SET_RATE_TREASURE,// 装備品出現確率
		INT_SET_RATE_STONE,// 石
		INT_SET_RATE_POTION,// 回復
		INT_STONE_SCORE_BASE,// ストーンハンマー　洗練対象の算出オフセット
		INT_STONE_SCORE_COEF,// ストーンハンマー　洗練対象の算出倍率
		INT_OVER_KILL_AMOUNT,// ゲームオーバーからの復活経験値
		INT_MOVE_DAMAGE_BASE,// 移動のダメージ補正
		INT_MOVE_DAMAGE_COEF,// 移動　基礎攻撃力参照倍率
		INT_SET_RATE_ARROW,//矢が出現
		INT_GET_EXP_ARROW_BASE,// 獲得経験値　矢の基礎
		INT_GET_EXP_ARROW_COEF,// 矢倒しの経験値　倍率

		INT_EQUIP_DROP_LV_RATE_MINUS_5, // 装備品ドロップのレート-5 主に宝箱判定
		INT_EQUIP_DROP_LV_RATE_MINUS_4,
		INT_EQUIP_DROP_LV_RATE_MINUS_3,
		INT_EQUIP_DROP_LV_RATE_MINUS_2,
		INT_EQUIP_DROP_LV_RATE_MINUS_1,
		INT_EQUIP_DROP_LV_DATE_PLUS_0,
		INT_EQUIP_DROP_LV_DATE_PLUS_1,
		INT_EQUIP_DROP_LV_DATE_PLUS_2,
		INT_EQUIP_DROP_LV_DATE_PLUS_3,
		INT_EQUIP_DROP_LV_DATE_PLUS_4,
		INT_EQUIP_DROP_LV_DATE_PLUS_5,// +5


		INT_STAMINA_MAX,// スタミナMax

		INT_NPC_PREV_BLANK_NUM,// airからnpc発生までの空白
		INT_NPC_AFTER_BLANK_NUM,// npcから次の敵発生までの空白

		INT_SET_RATE_NPC,// NPC排出率
		INT_RETRY_MAX,// リトライの回数(base100,bonus100,opner100)

		INT_FIELD_START_BLANK_NUM,// 区画開始から地面発生までの空白
		INT_BOSS_ITEM_PREV_BLANK_NUM,// 最後から次の敵までの空白 ボスアイテム
		INT_BOSS_ITEM_AFTER_BLANK_NUM,// 最後から次の敵までの空白
		INT_BOSS_AFTER_BLANK_NUM,// ボス撃破 から白
		INT_AREA_MAX_TREASURE,// エリア内での装備品出現数MAX f
		INT_AREA_MAX_POTION,// エリア内でのポーション出現数MAX
		INT_AREA_MAX_ARROW,// エリア内での矢出現数MAX
		INT_AREA_MAX_NPC,// エリア内でのNPC出現数MAX
		INT_HP_MAX,//HP上限値
		INT_ATK_MAX,//ATK上限値
		INT_DEF_MAX,//DEF上限値
		INT_HEAL_MAX,//HEAL上限値
		INT_GOLD_MAX,//Gold上限値
		INT_PLAYER_DAMAGE_COEF,//ダメージ補正

		INT_RETRY_NEED_LIFE,//リトライに必要なライフ
	};

    /// <summary>
    /// Seeds a fresh save. Language is stored first because GetLangueage is read back a few steps
    /// later to choose the default name. The retry-life and bonus timestamps start at now, so their
    /// timers count from character creation.
    /// </summary>
    public static void SaveDataInit()
    {
        SetLanguage(Application.systemLanguage);
        // ToBinary packs the DateTime into a long. Every timestamp in this class is stored as that
        // long's decimal string and read back with Convert.ToInt64 and DateTime.FromBinary.
        string nowTime = DateTime.Now.ToBinary().ToString();
        ObscuredPrefs.SetString("retry_life_time", nowTime);
        SetBonusGetTime();
        string name = string.Empty;
        if (GetLangueage() == SystemLanguage.Japanese)
        {
            // The int overload of Random.Range excludes its upper bound, so the suffix runs from 1
            // to 99998 here and from 1 to 9998 in the other branch. Every language other than
            // Japanese gets the second prefix.
            name = "名無し" + UnityEngine.Random.Range(1, 99999);
        }
        else
        {
            name = "NAME" + UnityEngine.Random.Range(1, 9999);
        }
        // The name is stored Base64-encoded, so any reader of the name key has to decode it with
        // the same Base64 helper.
        ObscuredPrefs.SetString("name", Base64.ToBase64(name));
        ObscuredPrefs.SetInt("chara_lv", 1);
        //設定すると、IDを算出するのに大変な負荷がかかるために、max
        //ランキングの前提条件参照
        ObscuredPrefs.SetInt("rank_total", int.MaxValue);
        ObscuredPrefs.SetInt("high_total", int.MaxValue);
        //キャラ作成時はBronzeに
        ObscuredPrefs.SetString("league", "bronze");

        Gem.Generate(116);

        Gem.SetGemState(0, Gem.State.EQUIP);

        //UUIDは一回生成したら保存しておく
        string save_id = ObscuredPrefs.GetString("uuid");
        // The uuid key is read before it is written, so calling SaveDataInit again on an existing
        // save resets the character but keeps its identifier.
        if (save_id == string.Empty)
        {
            save_id = System.Guid.NewGuid().ToString();
            ObscuredPrefs.SetString("uuid", save_id);
        }

        // Flushes all the keys written above; none of the other setters in this class call Save.
        ObscuredPrefs.Save();


    }

    /// <summary>
    /// id is a TextList row index. Japanese reads the _TEXT_JP column, and every other stored
    /// language falls back to _TEXT_US.
    /// </summary>
    public static string GetMessage(int id)
    {
        if (GetLangueage() == SystemLanguage.Japanese)
        {
            return TextList.Instance.Rows[id]._TEXT_JP;
        }
        else
        {
            return TextList.Instance.Rows[id]._TEXT_US;
        }
    }
    public static float GetStepTime()
    {
        // Reads the float column of the FLOAT_SCROLL_SPEED row (index 1); GetStepWait below reads
        // FLOAT_SCROLL_WAIT (index 0).
        return MainGameData.Instance.Rows[(int)DATA_ID.FLOAT_SCROLL_SPEED]._DATA_VALUE_FLOAT;
    }

    public static float GetStepWait()
    {
        return MainGameData.Instance.Rows[(int)DATA_ID.FLOAT_SCROLL_WAIT]._DATA_VALUE_FLOAT;
    }

    //***************
    // セーブデータ関係
    //***************
    public static int GetGold()
    {
        return ObscuredPrefs.GetInt("gold");
    }

    public static int GetExp()
    {
        return ObscuredPrefs.GetInt("chara_exp");
    }

    //キャラレベル

    public static int GetLevel()
    {
        // An unset level defaults to 1, the same value SaveDataInit writes.
        return ObscuredPrefs.GetInt("chara_lv",1);
    }

    public static void SetExp(int exp)
    {
        ObscuredPrefs.SetInt("chara_exp", exp);
    }


    /// <summary>
    /// No cap is applied here, unlike gold and the levels.
    /// </summary>
    public static void AddExp(int exp)
    {
        exp += ObscuredPrefs.GetInt("chara_exp");
        ObscuredPrefs.SetInt("chara_exp", exp);
    }


    /// <summary>
    /// Returns the _LEVELUP_SCORE of row level + diff, clamped to the table's last row. Example:
    /// with 51 rows the last index is 50, so level 50 with diff 1 clamps to 50 and returns that
    /// row's score again.
    /// </summary>
    public static int GetLevelUpAmount(int diff = 0)
    {
        int maxLevel = SkillUpScoreData.Instance.Rows.Count - 1;
        int value = Mathf.Clamp(GetLevel() + diff, 0, maxLevel);
        return SkillUpScoreData.Instance.Rows[value]._LEVELUP_SCORE;
    }

    /// <summary>
    /// Level is capped at the last SkillUpScoreData row index, so calling this at the cap rewrites
    /// the same value.
    /// </summary>
    public static void AddLevel()
    {
        int value = GetLevel();
        int maxLevel = SkillUpScoreData.Instance.Rows.Count - 1;
        value = Mathf.Clamp(value + 1, 0, maxLevel);
        ObscuredPrefs.SetInt("chara_lv", value);
    }

    public static int GetAtkEnemyLv()
    {
        // Unset stat levels default to 0, except start HP, which defaults to 1.
        return ObscuredPrefs.GetInt("chara_lv_atk_enemy");
    }
    public static int GetStartHpLv()
    {
        return ObscuredPrefs.GetInt("chara_lv_start_hp",1);
    }
    public static int GetHealLv()
    {
        return ObscuredPrefs.GetInt("chara_lv_heal");
    }
    public static int GetDefLv()
    {
        return ObscuredPrefs.GetInt("chara_lv_def");
    }

    public static int GetStaminaLv()
    {
        return ObscuredPrefs.GetInt("chara_lv_stamina");
    }

    /// <summary>
    /// The atk-enemy, heal, def and stamina levels are capped by SkillUpData's row count. Start HP
    /// below is capped by SkillUpScoreData, the table GetStartHP reads.
    /// </summary>
    public static void AddAtkEnemyLv()
    {
        int value = GetAtkEnemyLv();
        value = Mathf.Clamp(value + 1, 0, SkillUpData.Instance.Rows.Count - 1);
        ObscuredPrefs.SetInt("chara_lv_atk_enemy", value);
    }
    public static void AddStartHpLv()
    {
        int value = GetStartHpLv();
        value = Mathf.Clamp(value + 1, 0, SkillUpScoreData.Instance.Rows.Count - 1);
        ObscuredPrefs.SetInt("chara_lv_start_hp", value);
    }
    public static void AddHealLv()
    {
        int value = GetHealLv();
        value = Mathf.Clamp(value + 1, 0, SkillUpData.Instance.Rows.Count - 1);
        ObscuredPrefs.SetInt("chara_lv_heal", value);
    }
    public static void AddDefLv()
    {
        int value = GetDefLv();
        value = Mathf.Clamp(value + 1, 0, SkillUpData.Instance.Rows.Count - 1);
        ObscuredPrefs.SetInt("chara_lv_def", value);
    }
    public static void AddStaminaLv()
    {
        int value = GetStaminaLv();
        value = Mathf.Clamp(value + 1, 0, SkillUpData.Instance.Rows.Count - 1);
        ObscuredPrefs.SetInt("chara_lv_stamina", value);
    }

    /// <summary>
    /// A negative add spends gold. The sum is clamped between 0 and the int value of the
    /// INT_GOLD_MAX row, so overspending floors at 0 and earnings past the cap are dropped.
    /// Example: gold 90, cap 100 and add 30 store 100.
    /// </summary>
    public static void AddGold(int add)
    {
        int max = MainGameData.Instance.Rows[(int)DATA_ID.INT_GOLD_MAX]._DATA_VALUE_INT;
        int value = GetGold();
        value = Mathf.Clamp(value + add, 0, max);
        ObscuredPrefs.SetInt("gold", value);
    }

    /// <summary>
    /// Passing 0 (the default) means "use the saved level", so level 0 cannot be requested
    /// explicitly. Any other lv is clamped to a valid SkillUpData row. The getters below follow the
    /// same pattern.
    /// </summary>
    public static int GetAtkEnemy(int lv = 0)
    {
        if (lv == 0) lv = GetAtkEnemyLv();
        lv = Mathf.Clamp(lv, 0, SkillUpData.Instance.Rows.Count - 1);
        return SkillUpData.Instance.Rows[lv]._ATK_ENEMY;

    }
    /// <summary>
    /// Unlike its neighbours, this reads SkillUpScoreData, the same table that caps
    /// chara_lv_start_hp.
    /// </summary>
    public static int GetStartHP(int lv = 0)
    {
        if (lv == 0) lv = GetStartHpLv();
        lv = Mathf.Clamp(lv, 0, SkillUpScoreData.Instance.Rows.Count - 1);
        return SkillUpScoreData.Instance.Rows[lv]._START_HP;
    }
    public static int GetHeal(int lv = 0)
    {
        if (lv == 0) lv = GetHealLv();
        lv = Mathf.Clamp(lv, 0, SkillUpData.Instance.Rows.Count - 1);
        return SkillUpData.Instance.Rows[lv]._ADD_HP;
    }

    public static int GetDef(int lv = 0)
    {
        if (lv == 0) lv = GetDefLv();
        lv = Mathf.Clamp(lv, 0, SkillUpData.Instance.Rows.Count - 1);
        return SkillUpData.Instance.Rows[lv]._DEF;
    }
    public static float GetStamina(int lv = 0)
    {
        if (lv == 0) lv = GetStaminaLv();
        lv = Mathf.Clamp(lv, 0, SkillUpData.Instance.Rows.Count - 1);
        return SkillUpData.Instance.Rows[lv]._STAMINA;

    }

    public static int GetRetryLfeMax()
    {
        // The int cap is held in a float so the PC multiplier can scale it. On non-mobile
        // platforms it is multiplied by FLOAT_RETRY_LIFE_PC_COEF and floored. Example: cap 100
        // with coef 1.5 gives 150 on PC and 100 on mobile.
        float value = MainGameData.Instance.Rows[(int)DATA_ID.INT_RETRY_MAX]._DATA_VALUE_INT;
        if (Application.isMobilePlatform == false)
        {
            float coef = MainGameData.Instance.Rows[(int)DATA_ID.FLOAT_RETRY_LIFE_PC_COEF]._DATA_VALUE_FLOAT;
            value = Mathf.FloorToInt(value * coef);
        }
        return (int)value;
    }

    /// <summary>
    /// リトライライフを取得
    /// </summary>
    /// <returns>The retry life.</returns>
    public static int GetRetryLife()
    {
        int max = GetRetryLfeMax();
        // With no saved value, the player starts full at the platform's cap.
        return ObscuredPrefs.GetInt("retry_life", max);
    }

    //*************
    //リトライ条件
    //*************

    public static void ResetDairyFlags()
    {
        ObscuredPrefs.SetBool("daily_first_play_end", false);
        ObscuredPrefs.SetBool("daily_tips_arrow", false);
        ObscuredPrefs.SetBool("daily_tips_fast_enemy", false);
        ObscuredPrefs.SetBool("daily_tips_normal_enemy", false);
        ObscuredPrefs.SetBool("daily_tips_bomb", false);
        ObscuredPrefs.SetBool("daily_tips_shield_1", false);
        ObscuredPrefs.SetBool("daily_tips_shield_3", false);
        ObscuredPrefs.SetBool("daily_tips_shield_8", false);
        ObscuredPrefs.SetBool("daily_tips_move", false);
        ObscuredPrefs.SetBool("daily_tips_divide", false);
        ObscuredPrefs.SetBool("daily_tips_buffer", false);
        ObscuredPrefs.SetBool("daily_tips_login", false);
    }

    /// <summary>
    /// Resets the daily flags when no previous play time exists or when its local calendar date
    /// differs from today's, then stamps now. The stamp is refreshed on every call, so each check
    /// compares against the most recent check, not against the first play of the day.
    /// </summary>
    public static void UpdateDairyFlags()
    {
        DateTime now = DateTime.Now;
        string str = ObscuredPrefs.GetString("last_play_time");
        if (str == string.Empty)
        {
            ResetDairyFlags();
        }
        else
        {
            DateTime last = DateTime.FromBinary(Convert.ToInt64(str));
            if (now.Date != last.Date)
            {
                ResetDairyFlags();
            }
        }
        string save = now.ToBinary().ToString();
        ObscuredPrefs.SetString("last_play_time", save);
    }

    public static void SetDailyFirstPlayEnd()
    {
        if (!ObscuredPrefs.GetBool("daily_first_play_end"))
        {
            ObscuredPrefs.SetBool("daily_first_play_end", true);
        }
    }

    /// <summary>
    /// Runs the day-rollover check first, so a flag set yesterday reads false today.
    /// </summary>
    public static bool IsDailyFirstPlayEnd()
    {
        UpdateDairyFlags();
        return ObscuredPrefs.GetBool("daily_first_play_end");
    }

    public enum DairyTipsType
    {
        ARROW,
        FAST_ENEMY,
        NORMAL_ENEMY,
        BOMB,
        SHIELD_1,
        SHIELD_3,
        SHIELD_8,
        MOVE,
        DIVIDE,
        BUFFER,
        LOGIN
    }

    /// <summary>
    /// Unlike the readers, this does not run the rollover check before writing.
    /// </summary>
    public static void SetDairyTipsEnd(DairyTipsType type)
    {
        switch (type)
        {
            // Undefined enum values share ARROW's key; IsDairyTipsEnd maps them the same way, so
            // setting and reading stay on one key.
            default:
            case DairyTipsType.ARROW:
                ObscuredPrefs.SetBool("daily_tips_arrow", true);
                break;
            case DairyTipsType.FAST_ENEMY:
                ObscuredPrefs.SetBool("daily_tips_fast_enemy", true);
                break;
            case DairyTipsType.NORMAL_ENEMY:
                ObscuredPrefs.SetBool("daily_tips_normal_enemy", true);
                break;
            case DairyTipsType.BOMB:
                ObscuredPrefs.SetBool("daily_tips_bomb", true);
                break;
            case DairyTipsType.SHIELD_1:
                ObscuredPrefs.SetBool("daily_tips_shield_1", true);
                break;
            case DairyTipsType.SHIELD_3:
                ObscuredPrefs.SetBool("daily_tips_shield_3", true);
                break;
            case DairyTipsType.SHIELD_8:
                ObscuredPrefs.SetBool("daily_tips_shield_8", true);
                break;
            case DairyTipsType.MOVE:
                ObscuredPrefs.SetBool("daily_tips_move", true);
                break;
            case DairyTipsType.DIVIDE:
                ObscuredPrefs.SetBool("daily_tips_divide", true);
                break;
            case DairyTipsType.BUFFER:
                ObscuredPrefs.SetBool("daily_tips_buffer", true);
                break;
            case DairyTipsType.LOGIN:
                ObscuredPrefs.SetBool("daily_tips_login", true);
                break;
        }
    }
    public static bool IsDairyTipsEnd(DairyTipsType type)
    {
        // Runs the rollover check before reading, like IsDailyFirstPlayEnd.
        UpdateDairyFlags();
        switch (type)
        {
            default:
            case DairyTipsType.ARROW:
                return ObscuredPrefs.GetBool("daily_tips_arrow");
            case DairyTipsType.FAST_ENEMY:
                return ObscuredPrefs.GetBool("daily_tips_fast_enemy");
            case DairyTipsType.NORMAL_ENEMY:
                return ObscuredPrefs.GetBool("daily_tips_normal_enemy");
            case DairyTipsType.BOMB:
                return ObscuredPrefs.GetBool("daily_tips_bomb");
            case DairyTipsType.SHIELD_1:
                return ObscuredPrefs.GetBool("daily_tips_shield_1");
            case DairyTipsType.SHIELD_3:
                return ObscuredPrefs.GetBool("daily_tips_shield_3");
            case DairyTipsType.SHIELD_8:
                return ObscuredPrefs.GetBool("daily_tips_shield_8");
            case DairyTipsType.MOVE:
                return ObscuredPrefs.GetBool("daily_tips_move");
            case DairyTipsType.DIVIDE:
                return ObscuredPrefs.GetBool("daily_tips_divide");
            case DairyTipsType.BUFFER:
                return ObscuredPrefs.GetBool("daily_tips_buffer");
            case DairyTipsType.LOGIN:
                return ObscuredPrefs.GetBool("daily_tips_login");
        }
    }

    /// <summary>
    /// Clamps the result to 0..cap and restarts the heal timer at now, so both spending (negative
    /// add) and regaining life reset the countdown.
    /// </summary>
    public static void AddRetryLife(int add)
    {
        int max = GetRetryLfeMax();
        int value = GetRetryLife();
        value = Mathf.Clamp(value + add, 0, max);
        ObscuredPrefs.SetInt("retry_life", value);
        string now = DateTime.Now.ToBinary().ToString();
        ObscuredPrefs.SetString("retry_life_time", now);
    }

    /// <summary>
    /// Grants any lives already earned and returns the countdown text to the next one. At full life
    /// it returns "0:00" without touching the timestamp.
    /// </summary>
    public static string UpdateRetryLife()
    {
        if (GetRetryLife() == GetRetryLfeMax())
        {
            return "0:00";
        }
        System.DateTime now = System.DateTime.Now;
        // セーブデータからリトライライフの時間を取り出す
        string str = ObscuredPrefs.GetString("retry_life_time");
        float healTime = MainGameData.Instance.Rows[(int)DATA_ID.FLOAT_RETRY_HEAL_TIME]._DATA_VALUE_FLOAT;
        DateTime spot = DateTime.FromBinary(Convert.ToInt64(str));

        TimeSpan lapse = now - spot;
        // Counts whole heal intervals elapsed. Example: healTime 30 and 75 minutes since the stamp
        // give add 2. AddRetryLife then resets the stamp to now, so the leftover 15 minutes are
        // not carried over.
        int add = Mathf.FloorToInt((float)lapse.TotalMinutes / healTime);
        if (add > 0)
        {
            AddRetryLife(add);
            return "0:00";
        }
        // Reached only when less than one interval has passed, so remaining is positive. Example:
        // 10 minutes elapsed of a 30-minute interval gives "20:00".
        TimeSpan remaining = spot.AddMinutes(healTime) - now;
        return remaining.Minutes.ToString() + ":" + remaining.Seconds.ToString("00");
    }

    /// <summary>
    /// On the first read with no stored time, this seeds it with now, so the first bonus waits one
    /// full interval.
    /// </summary>
    private static System.DateTime GetBonusGetTime()
    {
        //初回はDataの時刻を入れる
        string str = ObscuredPrefs.GetString("bonus_get_time");
        if (str == string.Empty)
        {
            str = DateTime.Now.ToBinary().ToString();
            ObscuredPrefs.SetString("bonus_get_time", str);

        }
        return DateTime.FromBinary(Convert.ToInt64(str));
    }

    public static void SetBonusGetTime()
    {
        ObscuredPrefs.SetString("bonus_get_time", DateTime.Now.ToBinary().ToString());
    }

    //開くまでの残り時間を表示
    public static string GetBonusTime()
    {
        DateTime now = DateTime.Now;
        DateTime spot = GetBonusGetTime();
        //分
        int min = BonusData.Instance.Rows[4]._BONUS_VALUE;
        // All three bonus methods take the wait length from BonusData row 4, so they agree on when
        // the interval ends.
        spot = spot.AddMinutes(min);
        if (now >= spot)
        {
            return "0:00";
        }
        TimeSpan remaining = spot - now;
        return remaining.Minutes.ToString() + ":" + remaining.Seconds.ToString("00");
    }

    public static bool CanDispBonus()
    {
        DateTime now = DateTime.Now;
        DateTime spot = GetBonusGetTime();
        //分
        int min = BonusData.Instance.Rows[4]._BONUS_VALUE;
        // Becomes true one minute earlier than CanBonusGet, so the bonus can be shown before it
        // can be taken. Example: with a 60-minute wait it is showable at 59 minutes and
        // collectable at 60.
        spot = spot.AddMinutes(min - 1);
        return now >= spot;
    }
    //開いていいかチェック
    public static bool CanBonusGet()
    {
        DateTime now = DateTime.Now;
        DateTime spot = GetBonusGetTime();
        //分
        int min = BonusData.Instance.Rows[4]._BONUS_VALUE;
        spot = spot.AddMinutes(min);
        return now >= spot;
    }

    public static bool IsTutorialEnd()
    {
        return ObscuredPrefs.GetBool("tutorial");
    }
    public static void SetTutorialEnd(bool end)
    {
        ObscuredPrefs.SetBool("tutorial", end);
    }


    public static bool IsEnding()
    {
        return ObscuredPrefs.GetBool("ending");
    }

    public static void SetEnding(bool isEnding)
    {
        ObscuredPrefs.SetBool("ending",isEnding);
    }

    public static int GetGemEquipLimit()
    {
        int max = Gem.GetData()._EQUIP_MAX;
        // An unsaved limit defaults to the table's base maximum.
        return ObscuredPrefs.GetInt("gem_equip_limit", max);
    }

    public static int GetGemInventoryLimit()
    {
        int max = Gem.GetData()._INVENTRY_MAX;
        return ObscuredPrefs.GetInt("gem_inventory_limit",max);
    }

    public static void SetStoryValue(int value)
    {
        ObscuredPrefs.SetInt("story_value",value);
    }

    public static int GetStoryValue()
    {
        // Returns -1 when no story value has been saved.
        return ObscuredPrefs.GetInt("story_value", -1);
    }

    public static bool IsForceStory()
    {
        return ObscuredPrefs.GetBool("force_story", false);
    }

    public static void SetForceStory(bool enable)
    {
        ObscuredPrefs.SetBool("force_story", enable);
    }

    public static void AddGemEquipLimit()
    {
        // Each purchase adds one slot, up to the base maximum plus the buy maximum.
        int max = Gem.GetData()._EQUIP_MAX+ Gem.GetData()._EQUIP_BUY_MAX;
        int value = GetGemEquipLimit();
        value = Mathf.Clamp(value + 1, 0, max);
        ObscuredPrefs.SetInt("gem_equip_limit", value);
    }

    public static void AddGemInventoryLimit()
    {
        int max = Gem.GetData()._INVENTRY_MAX + Gem.GetData()._INVENTORY_BUY_MAX;
        // Each purchase adds _INVENTORY_ADD slots at once, clamped to the base plus buy maximum,
        // so the last purchase may add fewer.
        int add = Gem.GetData()._INVENTORY_ADD;
        int value = GetGemInventoryLimit();
        value = Mathf.Clamp(value + add, 0, max);
        ObscuredPrefs.SetInt("gem_inventory_limit", value);
    }

    public static int GetGemEquipLimitAddRest()
    {
        // Returns how many slots can still be bought. Example: base 3, buy max 2 and current limit
        // 4 give 1.
        int max = Gem.GetData()._EQUIP_MAX+ Gem.GetData()._EQUIP_BUY_MAX;
        return max - GetGemEquipLimit();
    }

    public static int GetGemInventoryLimitAddRest()
    {
        int max = Gem.GetData()._INVENTRY_MAX + Gem.GetData()._INVENTORY_BUY_MAX;
        return max - GetGemInventoryLimit();
    }

    public static void SetLanguage(SystemLanguage lang)
    {
        ObscuredPrefs.SetInt("language", (int)lang);
    }
    public static SystemLanguage GetLangueage()
    {
        // Reads the int written by SetLanguage. Before SaveDataInit has run, it returns the
        // SystemLanguage value for 0.
        return (SystemLanguage)ObscuredPrefs.GetInt("language");
    }
    public static void AddGameClearCount()
    {
        // Counts completed clears, with a lower bound of 0.
        int value = GetGameClearCount();
        value = Mathf.Clamp(value + 1, 0, int.MaxValue);
        ObscuredPrefs.SetInt("game_clear", value);
    }
    public static int GetGameClearCount()
    {
        return ObscuredPrefs.GetInt("game_clear");
    }
    public static int GetShopTutorialState()
    {
        return ObscuredPrefs.GetInt("shop_tutorial_state");
    }
    public static void SetShopTutorialState(int state)
    {
        ObscuredPrefs.SetInt("shop_tutorial_state", state);
    }

    public static bool IsExpertMode()
    {
        return ObscuredPrefs.GetBool("expert_mode");
    }

    public static void SetExpertMode(bool isExpert)
    {
        ObscuredPrefs.SetBool("expert_mode", isExpert);
    }
}
