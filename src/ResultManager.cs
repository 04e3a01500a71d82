/*
 * Handles the end of a run. It adds the score to the saved total and high score, then places the
 * player within the cached high-score ranking of the saved league and fills three rank plates.
 * Finally it draws reward missions for up to three buttons. UpdateScore and FlashRank set
 * isNewRecord, nowRank and isRankUp, which FlashMission's condition filter reads, so they must run
 * first. FlashMission keeps the drawn rows in selectMissions and each button's reward text by
 * button id. The press handlers index those by the same id, and GetReward pays out, shows the
 * reward panel and hides the used button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;

/// <summary>
/// リザルトマネージャ
/// </summary>
public class ResultManager
{
    /// <summary> 新記録かどうか </summary>
    private bool isNewRecord = false;

    /// <summary> ランキング入りしたかどうか </summary>
    private bool isRankUp = false;

    /// <summary> 今の順位 </summary>
    private int nowRank = 0;

    /// <summary> 今のデータ </summary>
    private Dictionary<string, object> nowData;

    /// <summary> 選ばれたミッション </summary>
    private List<MissionDataRow> selectMissions;

    /// <summary> ミッションの種類 </summary>
    private enum MissionType
    {
        /// <summary>
        /// Values match the integer _MISSION_TYPE column, which is either cast to this enum or
        /// compared with it as an int.
        /// </summary>
        PRESENT = 0, // プレゼント
        MOVIE,       // 動画再生
        SHARE,       // シェア
        RATE,        // 評価
    }

    /// <summary> ミッション報酬の種類 </summary>
    private enum RewardType
    {
        /// <summary>
        /// Cast from the integer _REWARD_TYPE column, so the numeric order here must match that
        /// column.
        /// </summary>
        NONE = 0,
        GOLD,
        EXP,
        RETRY_LIFE
    }

    /// <summary>
    /// 性格のテキストを更新
    /// </summary>
    public void FlashPersonality(Text text, NpcManager npcManager)
	{
        // Copies the NPC manager's personality text into the label and touches no state of this
        // class.
        text.text = npcManager.GetPersonalityText();
    }

    /// <summary>
    /// スコアを更新
    /// </summary>
    public bool UpdateScore(int score, NpcManager npcManager)
    {
        // トータルスコア
        int total_score = ObscuredPrefs.GetInt("total_score");
        // The total is clamped to 0..999,999,999, so a sum past that ceiling is stored as
        // 999,999,999 and a negative score cannot take the total below zero.
        total_score = Mathf.Clamp(total_score + score, 0, 999999999);
        ObscuredPrefs.SetInt("total_score", total_score);

        // ハイスコア
        int high_score = ObscuredPrefs.GetInt("high_score");
        // Only a strictly higher score is a record, so equalling the stored best changes nothing.
        // isNewRecord is set here and never cleared in this class, so it stays true for this
        // instance and decides FlashMission's conditions 4 and 5.
        if (high_score < score)
        {
            high_score = Mathf.Clamp(score, 0, 999999999);
            ObscuredPrefs.SetInt("high_score", high_score);
            isNewRecord = true;
        }

        return isNewRecord;
    }

    /// <summary>
    /// 今のデータの取得
    /// </summary>
    public Dictionary<string, object> GetNowData()
    {
        // Returns the player's ranking entry built by the last FlashRank call that got past the
        // cache check, or null before one.
        return nowData;
    }

    /// <summary>
    /// ランクを更新
    /// </summary>
    public bool FlashRank(int myScore, Transform panel, out bool isOutRankUp)
    {
        // isOutRankUp is assigned first so the early return leaves it false. That path also keeps
        // nowData, nowRank and the saved ranks unchanged.
        isOutRankUp = false;

        string strKey = "now_rank";

        string league = ObscuredPrefs.GetString("league");
        // Only the cached HIGH list for the saved league is consulted. If it is missing or not a
        // List<object>, the method returns false.
        object objCache = SingletonMonoBehaviour<Ranking>.Instance.GetCache(Ranking.NodeType.HIGH, league);
        List<object> listCache = objCache as List<object>;
        if (listCache == null)
        {
            return false;
        }

        // ランキング情報
        int oldRank = ObscuredPrefs.GetInt(strKey, int.MaxValue);

        // minSocre starts at long.MaxValue so the first entry opens rank 1.
        long minSocre = long.MaxValue;
        int rankCounter = 0;
        bool isFlashed = false;
        // world
        Ranking.RankingDataHigh worldData = Ranking.CreateRankingDataHigh();

        // ワールドの比較
        string strtToJson = LitJson.JsonMapper.ToJson(worldData);
        // worldData goes through LitJson and back through MiniJSON so the player's entry becomes a
        // Dictionary<string, object> shaped like the cached entries, which flashRankPlate and
        // ResultRanking take. Its rank and score are then overwritten with this run's values.
        Dictionary<string, object> json = MiniJSON.Json.Deserialize(strtToJson) as Dictionary<string, object>;
        json["rank"] = 0;
        json["score"] = myScore;
        // json_prev ends as the last entry scoring above the player, and json_next as the entry
        // right after the first one the player equals or beats. Either stays null when no such
        // entry exists.
        Dictionary<string, object> json_prev = null;
        Dictionary<string, object> json_next = null;

        foreach (Dictionary<string, object> data in listCache)
        {
            //-----------------------------------
            // ランキング計算
            //-----------------------------------
            long score = (long)data["score"];
            // The counter advances only when a score is strictly below every earlier one, so equal
            // scores share a rank: 500, 500, 300 get ranks 1, 1, 2. The unboxing cast requires
            // each score to be stored as a long.
            if (score < minSocre)
            {
                minSocre = score;
                rankCounter++;
            }
            // The rank is written into the cached dictionary itself, so later readers of the cache
            // see it.
            data["rank"] = rankCounter;

            //-----------------------------------
            // ランク比較
            //-----------------------------------
			if(isFlashed)
			{
                // リザルトプレートの外に行く=>次のデータなので処理終了
                json_next = data;
                // This entry was already ranked at the top of the loop, so the plate below the
                // player shows its rank.
                break; 
			}
            // A tie puts the player on the entry's rank. Example: myScore 400 against 500, 500,
            // 300, 200 gives the player rank 2, json_prev the second 500 entry, and json_next the
            // 200 entry with rank 3.
            if (myScore >= score)
            {
                json["rank"] = rankCounter;
                isFlashed = true;
            }
            else
            {
                json_prev = data;
            }
        }
        // When no entry scores at or below the player, the player takes the rank after the last
        // one counted: against 500, 300 a score of 100 is rank 3, and an empty list gives rank 1.
        if (!isFlashed)
        {
            // だめだった場合もあるので+1する
            json["rank"] = rankCounter + 1;
        }

        //---------------------------------
        // リザルトプレートの表示
        //---------------------------------
        flashRankPlate(panel.GetChild(2), json);

        // 一つ上のスコアプレート
        if (json_prev != null)
        {
            // Children 3 and 4 are refreshed only when a neighbour exists; otherwise they keep
            // whatever they showed before.
            flashRankPlate(panel.GetChild(3), json_prev);
        }

        // 一つ下のスコアプレート
        if (json_next != null)
        {
            flashRankPlate(panel.GetChild(4), json_next);
        }

        // nowData keeps the player's entry, which the SHARE mission later serializes through
        // GetNowData.
        nowData = json;
        nowRank = System.Convert.ToInt32(json["rank"]);
        // oldRank defaults to int.MaxValue when nothing was saved, so the first rank ever computed
        // counts as a rank-up.
        isOutRankUp = isRankUp = (nowRank < oldRank);

        // 今回の順位を保存
        ObscuredPrefs.SetInt(strKey, nowRank);

        // 今までの最高順位を保存
        int high_rank = ObscuredPrefs.GetInt("high_rank");
        // A stored high_rank of 0 means none has been saved yet, since computed ranks start at 1.
        if (high_rank > nowRank
         || high_rank == 0)
        {
            ObscuredPrefs.SetInt("high_rank", nowRank);
        }

        // True only when the player is first and improved on the saved rank, so staying at rank 1
        // returns false.
        return (nowRank == 1 && isRankUp);
    }

    /// <summary>
    /// ミッションのリストアップ
    /// </summary>
    public void FlashMission
    (
              Transform root       // リストアップするボタンのルート
            , Transform rootContent
            , Transform rootReward
            , int use_retry_life   // 使用したライフ
            , bool isGameClear     // ゲームクリアしたか
    )
    {
        // FlashMission must run after UpdateScore and FlashRank, because the condition filter
        // reads isNewRecord, nowRank and isRankUp from them.
        int playerLevel = GameData.GetLevel();

        // マスター分ループ
        selectMissions = Google2u.MissionData.Instance.Rows
        	.Where(x =>
        	{
        		// Each row passes three filters in order: its condition type, whether its mission
        		// type can be done here, and a random draw. The draw runs once per row when ToList
        		// enumerates the query. Condition 9 and any unlisted type never pass.
        		switch(x._CONDITION_TYPE)
        		{
        		case 0: return true;                                                 // 常時		
        		case 1: return (nowRank == 1 && isRankUp);                           // 1位になった
        		// Rank 1 is left out here and covered by case 1, so a rank-up into the top ten
        		// matches exactly one of the two.
        		case 2: return ((nowRank > 1 && nowRank <= 10) && isRankUp);         // トップ10入りした
        		case 3: return (!GameData.IsDailyFirstPlayEnd());                    // デイリーファーストプレイ
        		case 4: return isNewRecord;                                          // ハイスコア更新した
        		case 5: return (!isNewRecord);                                       // ハイスコア更新しなかった
        		// Level 10 itself falls under case 7.
        		case 6: return (playerLevel < 10);                                   // プレイヤーLv1～10
        		case 7: return (playerLevel >= 10 && playerLevel < 20);              // プレイヤーLv11～19
        		case 8: return (playerLevel >= 20);                                  // プレイヤーLv20以上
				case 9: return (false);
        		case 10: return (isGameClear && GameData.GetGameClearCount() == 1);  // 初ゲームクリア
        		case 11: return (isGameClear && GameData.GetGameClearCount() > 1);   // 2回目以降ゲームクリア
        		case 12: return (Application.isMobilePlatform == false);             // シェア(モバイル以外で出現する)
        		default: return false;
				}
			})
			.Where(x =>
			{
				//----------------------------
				// 種別による制御
				//----------------------------
				if(x._MISSION_TYPE == (int)MissionType.MOVIE)
				{
				    // もし動画再生なら、動画再生できないならリストから外す
				    if(SingletonMonoBehaviour<GlobalManager>.Instance.adManager.CanRewardMovie() == false)
				    {
				        return false;
				    }
                }
				// A RATE mission is dropped off mobile, and also once PushMissionContentButton has
				// set the rated flag to 1.
				if(x._MISSION_TYPE == (int)MissionType.RATE)
                {
                    // 評価は、モバイルでしかできない
                    if(Application.isMobilePlatform == false)
                    {
                        return false;
                    }
                    // もし評価済みならリストから外す
                    if (ObscuredPrefs.GetInt("rated") == 1)
                    {
						return false;
                    }
                }

                return true;
			})
            .Where(x =>
            {
                // 抽選
                float rate = x._MISSION_RATE;
                // Random.Range with int bounds returns 0 to 99, so a rate r passes with
                // probability r: 0.3 becomes 30 and passes for draws 0 to 29, 0 never passes, and
                // 1 or more always passes. Movie missions are scaled by lives used over 5, capped
                // at 1: rate 0.5 with 2 lives used gives 0.4 × 0.5 = 0.2, a 20% chance, while 0
                // lives gives none.
                if (x._MISSION_TYPE == (int)MissionType.MOVIE)
                {
                    // 動画再生なら使用したライフの数で確率を補正する
                    float div = Mathf.Clamp(use_retry_life / 5.0f, 0.0f, 1.0f);

                    rate = div * rate;
                }
                rate *= 100;
                return rate > UnityEngine.Random.Range(0, 100);
            })

            // 優先度順に並び替え
            .OrderBy(x => x._PRIORITY) // 数字が小さいほうが優先
            .ToList() // リストに変換する
            ;

        // Only three buttons are filled, so rows past index 2 stay in selectMissions but are never
        // shown. Buttons with no row are hidden.
        FlashButton(root.GetChild(0).gameObject, 0);
        FlashButton(root.GetChild(1).gameObject, 1);
        FlashButton(root.GetChild(2).gameObject, 2);

        // These roots are used by the press handlers and GetReward, so the mission buttons must
        // not be pressed before FlashMission has run.
        rootMissionButtons = root;
        rootMissionContent = rootContent;
        rootMissionReward = rootReward;
	}

    /// <summary>
    /// Roots stored by FlashMission: the three mission buttons, the content panel opened for
    /// non-present missions, and the reward panel GetReward shows.
    /// </summary>
    private Transform rootMissionButtons;

    private Transform rootMissionContent;

    private Transform rootMissionReward;

    /// <summary>
    /// Each button's reward text, cached by button id so the content and reward panels can copy it.
    /// Add throws on a repeated id, so each id can be filled once per instance.
    /// </summary>
    private Dictionary<int, string> textMissionRewards = new Dictionary<int, string>();
    
    /// <summary>
    /// ボタンを更新
    /// </summary>
    private void FlashButton(GameObject button, int id)
    {
        // もし中身がなかったら非表示にする
        if(id >= selectMissions.Count)
        {
            button.SetActive(false);
            return;
        }

        // ミッションデータ
        MissionDataRow missionData = selectMissions[id];

        // テキストマスター
        TextListMissionRow textData = TextListMission.Instance.Rows[missionData._MISSION_ID];

        // Texts come in hierarchy order, so the first three must be the name, mission and reward
        // labels. The icon Image must sit under a child named Icon.
        Text[] texts = button.GetComponentsInChildren<Text>();
        Image iconImage = button.transform.FindChild("Icon").GetComponentInChildren<Image>();

        // 言語ごとの設定
        if (GameData.GetLangueage() == SystemLanguage.Japanese)
        {
            texts[0].text = textData._TEXT_NAME_JP;    // 名前
            texts[1].text = textData._TEXT_MISSION_JP; // ミッション
            texts[2].text = textData._TEXT_REWARD_JP;  // 報酬
        }
        else
        {
            // Every language other than Japanese uses the US text.
            texts[0].text = textData._TEXT_NAME_US;    // 名前
            texts[1].text = textData._TEXT_MISSION_US; // ミッション
            texts[2].text = textData._TEXT_REWARD_US;  // 報酬
        }

        // アイコンの設定
        string icon = string.Empty;
        switch (missionData._MISSION_TYPE)
        {
            case (int)MissionType.PRESENT: { icon = "Mission_0"; break; }
            case (int)MissionType.MOVIE: { icon = "Mission_1"; break; }
            case (int)MissionType.SHARE: { icon = "Mission_2"; break; }
            // SHARE and RATE use the same icon texture.
            case (int)MissionType.RATE: { icon = "Mission_2"; break; }
        }

        Texture2D tex = Resources.Load("Textures/" + icon) as Texture2D;
        // The sprite covers the whole texture, with its pivot at the bottom-left corner.
        iconImage.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
        // 報酬テキストを登録する
        textMissionRewards.Add(id, texts[2].text);
    }

    /// <summary>
    /// Index of the last pressed mission button, kept so PushMissionContentButton and GetReward
    /// know which row the open content panel belongs to.
    /// </summary>
    private int selectMissionID = 0;

    /// <summary>
    /// ミッションボタンを押した所
    /// </summary>
    public void PushMissionButton(int id)
    {
        // The id is stored before the range check, so an id past the selected rows also makes
        // PushMissionContentButton return until another button is pressed.
        selectMissionID = id;
        if(id >= selectMissions.Count)
        {
            return;
        }

        MissionDataRow missionData = selectMissions[id];

        // The content panel must contain MissionContent_Plate/Reward_Text. It is looked up before
        // the type switch, for present missions too.
        Transform textConten = rootMissionContent
            .FindChild("MissionContent_Plate")
            .FindChild("Reward_Text");
        Text textReward = textConten.GetComponent<Text>();

        switch((MissionType)missionData._MISSION_TYPE)
        {
            case MissionType.PRESENT:
                {
                    // Present missions pay out at once without opening the content panel.
                    GetReward(id);
                    break;
                }
            // Other types open the content panel and hand the mission type to its PlayMaker FSM
            // through the MISSION_TYPE variable. Their reward is paid later from
            // PushMissionContentButton.
            default:
                {
                    // ミッションコンテンツを表示する
                    rootMissionContent.gameObject
                        .SetActive(true);

                    // ミッションコンテンツにミッションタイプを渡す
                    rootMissionContent.GetComponent<PlayMakerFSM>()
                        .FsmVariables.GetFsmInt("MISSION_TYPE").Value = missionData._MISSION_TYPE;

                    // 報酬の表示
                    textReward.text = textMissionRewards[id];
                    break;
                }
        }
    }

    /// <summary>
    /// ミッションコンテンツのボタンを押した所
    /// </summary>
    public void PushMissionContentButton()
    {
        // Returns when the stored index is at or past the selected rows, a value PushMissionButton
        // can leave behind.
        if (selectMissionID >= selectMissions.Count)
        {
            return;
        }

        MissionDataRow missionData = selectMissions[selectMissionID];

        switch ((MissionType)missionData._MISSION_TYPE)
        {
            case MissionType.PRESENT:
                {
                    break;
                }
            case MissionType.MOVIE:
                {
                    // 動画再生
                    SingletonMonoBehaviour<GlobalManager>.Instance
                        .adManager.ShowRewardMovie(
                            (result) =>
                            {
                                switch (result)
                                {
                                    // Only a finished movie pays; any other result leaves the
                                    // mission button available.
                                    case AdManager.MovieShowResult.Finished:
                                        {
                                            // 再生したので報酬をもらえるようにする
                                            GetReward(selectMissionID);
                                            break;
                                        }
                                }
                            });
                    break;
                }
            case MissionType.SHARE:
                {
                    ///---------------------------------
                    /// ひっじょ～に汚いコード
                    ///---------------------------------
                    string jsonResult = LitJson.JsonMapper.ToJson(SingletonMonoBehaviour<GameManager>.Instance.resultManager.GetNowData());

                    // The player's entry, read through the GameManager's resultManager, is saved
                    // as JSON under view_data before sharing starts.
                    ObscuredPrefs.SetString("view_data", jsonResult);

                    SingletonMonoBehaviour<GlobalManager>.Instance
                        .Share(string.Format("image.png"));

                    // The reward is paid as soon as sharing is requested, without waiting for any
                    // outcome.
                    GetReward(selectMissionID);

                    break;
                }
            case MissionType.RATE:
                {
                    SingletonMonoBehaviour<GlobalManager>
                        .Instance.Rate((result) =>
                        {
                            switch (result)
                            {
                                case MNDialogResult.RATED:
                                    {
                                        // 評価ボタンを押したので報酬をもらえるようにする
                                        GetReward(selectMissionID);
                                        // Setting rated to 1 removes RATE missions from later
                                        // FlashMission draws. Declining sets it too without a
                                        // reward, while REMIND leaves it so the mission can appear
                                        // again.
                                        ObscuredPrefs.SetInt("rated", 1);
                                        break;
                                    }
                                case MNDialogResult.REMIND:
                                    {
                                        // 何もしない
                                        break;
                                    }
                                case MNDialogResult.DECLINED:
                                    {
                                        // もう二度と聞かない
                                        ObscuredPrefs.SetInt("rated", 1);
                                        break;
                                    }
                            }
                        });
                    break;
                }
        }
    }

    /// <summary>
    /// 報酬をもらう
    /// </summary>
    private void GetReward(int id)
    {
        // The row comes from selectMissionID, while id picks the reward text and the button to
        // hide. Every caller passes a value equal to selectMissionID.
        MissionDataRow missionData = selectMissions[selectMissionID];

        switch ((RewardType)missionData._REWARD_TYPE)
        {
            // NONE and any value outside the enum match no case and pay nothing, but the reward
            // panel still opens and the button is still hidden.
            case RewardType.EXP: { GameData.AddExp(missionData._REWARD_VALUE); break; }
            case RewardType.GOLD: { GameData.AddGold(missionData._REWARD_VALUE); break; }
            case RewardType.RETRY_LIFE: { GameData.AddRetryLife(missionData._REWARD_VALUE); break; }
        }

        // デイリーファーストプレイなら終了にする
        if (missionData._CONDITION_TYPE == 3)
        {
            // Marking the daily first play as done makes condition 3 fail for later draws.
            GameData.SetDailyFirstPlayEnd();
        }

        // 報酬コンテンツを表示する
        rootMissionReward.gameObject
            .SetActive(true);
        // 表示する報酬内容(ボタンの報酬をコピーする)
        rootMissionReward
            .FindChild("Reward_Bg")
            .FindChild("Reward_Text")
            .GetComponent<Text>()
            .text = textMissionRewards[id];

        // もう使用できなくする
        rootMissionButtons
            .GetChild(id)
            .gameObject.SetActive(false);
    }
	
    /// <summary>
    /// リザルトプレートを更新する
    /// </summary>
    private void flashRankPlate(Transform plate, Dictionary<string, object> data)
    {
        // Convert.ToInt32 accepts either a boxed int or a boxed long, whichever the player's entry
        // or a cached entry holds.
        int rank = System.Convert.ToInt32(data["rank"]);
        int score= System.Convert.ToInt32(data["score"]);
        plate.GetChild(0).GetComponent<Text>().text = rank.ToString();
        plate.GetChild(1).GetComponent<Text>().text = score.ToString() + "P";

        // Handing the entry to ResultRanking also makes the plate's button interactable.
        plate.GetComponent<ResultRanking>().SetData(data);

        // 詳細情報
        Text[] textArray = plate.GetChild(2).GetComponentsInChildren<Text>();
        // Child 2 holds the five status rank labels and child 3 the four equipment images, in the
        // order used below.
        Image[] imageArray = plate.GetChild(3).GetComponentsInChildren<Image>();

        //---------------------------------------------
        // equip
        //---------------------------------------------
        int uidWeapon = 0;
        int uidArmor = 0;
        int uidRing = 0;
        int uidRing2 = 0;
        // Entries without equips fall back to uid 0 for every slot; a present list must hold at
        // least four items.
        if (data.ContainsKey("equips"))
        {
            // Uids are read by position and converted with Convert.ToInt32, so int and long values
            // both work.
            var equips = (IList)data["equips"];
            uidWeapon = System.Convert.ToInt32(equips[0]);
            uidArmor = System.Convert.ToInt32(equips[1]);
            uidRing = System.Convert.ToInt32(equips[2]);
            uidRing2 = System.Convert.ToInt32(equips[3]);
        }
        // Each slot builds an Equip from its type and uid and shows that Equip's sprite.
        Equip equipWeapon = new Equip(Equip.Type.WEAPON, uidWeapon);
        Equip equipArmor = new Equip(Equip.Type.ARMOR, uidArmor);
        Equip equipRing = new Equip(Equip.Type.RING, uidRing);
        Equip equipRing2 = new Equip(Equip.Type.RING2, uidRing2);
        imageArray[0].sprite = equipWeapon.sprite;
        imageArray[1].sprite = equipArmor.sprite;
        imageArray[2].sprite = equipRing.sprite;
        imageArray[3].sprite = equipRing2.sprite;

        //---------------------------------------------
        // ranks
        //---------------------------------------------
        int hp = 0;
        int stamina = 0;
        int atk = 0;
        int def = 0;
        int heal = 0;
        // The five ranks index StatusRankData rows in the order hp, stamina, attack, defence,
        // heal. Without a ranks list every label uses row 0.
        if (data.ContainsKey("ranks"))
        {
            var ranks = (IList)data["ranks"];
            hp = System.Convert.ToInt32(ranks[0]);
            stamina = System.Convert.ToInt32(ranks[1]);
            atk = System.Convert.ToInt32(ranks[2]);
            def = System.Convert.ToInt32(ranks[3]);
            heal = System.Convert.ToInt32(ranks[4]);
        }
        GameUtil.SetRankText(textArray[0], Google2u.StatusRankData.Instance.Rows[hp]);
        GameUtil.SetRankText(textArray[1], Google2u.StatusRankData.Instance.Rows[stamina]);
        GameUtil.SetRankText(textArray[2], Google2u.StatusRankData.Instance.Rows[atk]);
        GameUtil.SetRankText(textArray[3], Google2u.StatusRankData.Instance.Rows[def]);
        GameUtil.SetRankText(textArray[4], Google2u.StatusRankData.Instance.Rows[heal]);
    }
}
