/*
 * Drives the title screen. Awake runs global setup, initializes save data when no name key exists,
 * and fills the name field. Start pays the daily login bonus, starts the ranking download,
 * requests two banners and plays the title BGM. The ranking view mode decides whether each of the
 * TOTAL, HIGH and WIN lists starts at the top or near the player, and writeRankingCurrent redraws
 * all three after a download, a mode change or a name send. The buttons handle name editing,
 * starting a game only when enough retry lives exist, opening the shop, and ads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using Google2u;

public class SceneTitle : MonoBehaviour 
{
    public GameObject adButton;
    public GameObject startButton;

    public GameObject dairyBonusRoot;

    public GameObject energyEmptyWindow;
    public GameObject energyEmptyBannerWindow; // リトライ時のエネルギー0%警告ウインドウ(広告なし)

    public PlayMakerFSM fsmEventMessage;

    private enum RankingViewMode
    {
        TOP,
        MY
    }
    /// <summary>
    /// Starts in MY mode, so the first draw after the download places each list near the player's
    /// own entry when it is found.
    /// </summary>
    private RankingViewMode rankingViewMode = RankingViewMode.MY;

    public InputField inputField;
    public GameObject listTotal;
    public GameObject listHigh;
    public GameObject listWin;


    /// <summary>
    /// Each item is expected to be a Dictionary&lt;string, object&gt;. writeRanking skips a type
    /// whose list is null, and downloadRanking fills only rankingTotal.
    /// </summary>
    public System.Collections.IList rankingTotal;
    public System.Collections.IList rankingHigh;
    public System.Collections.IList rankingWin;

    // リストスクロール
    public InfiniteScroll scrollTotal;
    public InfiniteScroll scrollHigh;
    public InfiniteScroll scrollWin;

    /// <summary>
    /// Start index chosen by writeRanking for each list: 0 in TOP mode, or three rows above the
    /// player in MY mode.
    /// </summary>
    public int offsetTotal;
    public int offsetHigh;
    public int offsetWin;

    void Awake()
    {
        // グローバル関連の生成や設定
        SingletonMonoBehaviour<GlobalManager>.Instance.Setup();

		// 名前がなかったらセーブデータを初期化する
		string name = Base64.FromBase64(ObscuredPrefs.GetString("name"));
		// No saved name at all means a first launch; an emptied name is kept.
		if(!ObscuredPrefs.HasKey("name"))
		{
	        GameData.SaveDataInit();
		}

        // 記録している名前を入力欄に設定する
        inputField.text = name;
    }

    void Start()
    {
        //---------------------------
        // 日替わりボーナス
        //---------------------------
        if (!GameData.IsDairyTipsEnd(GameData.DairyTipsType.LOGIN))
        {
            // ボーナス画面をだす
            dairyBonusRoot.SetActive(true);

            // The bonus is paid from BonusData row 8 and LOGIN is then marked done, so the window
            // and gold come only while IsDairyTipsEnd still returns false.
            GameData.AddGold(Google2u.BonusData.Instance.Rows[8]._BONUS_VALUE);
            GameData.SetDairyTipsEnd(GameData.DairyTipsType.LOGIN);
        }
	    
        //-----------------------------------
        // ランキングを更新する
        //-----------------------------------
		StartCoroutine(this.downloadRanking());

        // Any playing BGM is stopped here, and the title BGM starts at the end of Start.
        SingletonMonoBehaviour<AudioManager>.Instance.StopBGM();

        //--------------------------
        // バナーを生成しておく
		//--------------------------
		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.Setup();
        // Both banners are requested after adManager.Setup, one at the top and one at the bottom,
        // each with separate iPhone and iPad unit ids.
        SingletonMonoBehaviour<GlobalManager>.Instance.adManager.RequestBanner(
            // iPhone
            "<TITLE_TOP_BANNER_AD_UNIT_ID_IPHONE>",
            // iPad
            "<TITLE_TOP_BANNER_AD_UNIT_ID_IPAD>",
            AdSize.Banner, AdPosition.Top);

        SingletonMonoBehaviour<GlobalManager>.Instance.adManager.RequestBanner(
            // iPhone
            "<TITLE_BOTTOM_BANNER_AD_UNIT_ID_IPHONE>",
            // iPad
            "<TITLE_BOTTOM_BANNER_AD_UNIT_ID_IPAD>",
            AdSize.Banner, AdPosition.Bottom);

        SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM(BGM_ID.TITLE, 0.5f, 1.0f, false);
    }
    public void PushAdButton()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);
        // ウォール広告を表示
        SingletonMonoBehaviour<GlobalManager>.Instance.adManager.ShowWall();
    }

    //---------------------------
    // リトライライフが足りない時の処理
    //---------------------------
    public void PushRetryLifeHealByAD()
    {
        // Whatever result the callback receives, it adds the maximum life count through
        // AddRetryLife and sends ENERGY_ADD_EVENT to the PlayMaker FSM.
        SingletonMonoBehaviour<GlobalManager>.Instance.adManager.ShowRewardMovie(
            (result) =>
            {
                // リトライライフを回復させる
                GameData.AddRetryLife(GameData.GetRetryLfeMax());

                // PlayMakerに投げる
                fsmEventMessage.SendEvent("ENERGY_ADD_EVENT");
            });
    }

    public void PushRetryLifeHealByGold()
    {
        // Costs 15 gold through AddGold with a negative amount, then adds the maximum life count
        // like the ad path.
        GameData.AddGold(-15);

        // リトライライフを回復させる
        GameData.AddRetryLife(GameData.GetRetryLfeMax());

        // PlayMakerに投げる
        fsmEventMessage.SendEvent("ENERGY_ADD_EVENT");
    }

    /// <summary>
    /// Draws one ranking type. It picks that type's list object, data, scroll and saved rank, works
    /// out the scroll offset for the mode, stores it, refreshes the scroll and writes the player's
    /// RANK line. Any type not listed falls back to TOTAL.
    /// </summary>
    private void writeRanking(RankingViewMode mode, Ranking.NodeType type)
    {
        GameObject         go = null;
        System.Collections.IList    list = null;
        InfiniteScroll scroll = null;
        int rank = 0;
        switch (type)
        {
            case Ranking.NodeType.TOTAL:
            default:
                go = listTotal;
                list = rankingTotal;
                scroll = scrollTotal;
                rank = ObscuredPrefs.GetInt("total_rank");
                break;
            case Ranking.NodeType.HIGH:
                go = listHigh;
                list = rankingHigh;
                scroll = scrollHigh;
                rank = ObscuredPrefs.GetInt("high_rank");
                break;
            case Ranking.NodeType.WIN:
                go = listWin;
                list = rankingWin;
                scroll = scrollWin;
                rank = ObscuredPrefs.GetInt("win_rank");
                break;
        }
        if(go == null)
        {
            return;
        }

        //--------------------
        // ランキングデータを取る処理
        //--------------------
        // ダウンロードしているランキングのリスト
		string uuid = ObscuredPrefs.GetString("uuid");
		// Nothing is drawn while this type's list has not been downloaded or assigned.
		if(list == null)
        {
            return;
        }

        //---------------------
        // 自分の順位と一緒にランキングを表示する
        //---------------------
        int offset = 0;
        // In MY mode the player's entry is found by matching its cid to the saved uuid, and the
        // list starts three rows above it: index 10 gives offset 7, and index 1 clamps to 0. If no
        // entry matches, the offset stays 0, as in TOP mode.
        if(mode == RankingViewMode.MY)
        {
            // 自分のプレイヤーを表示する
            for(int i = 0; i < list.Count; i++)
            {
                Dictionary<string, object> data = list[i] as Dictionary<string, object>;
                // プレイヤーと呼び出したデータのIDが一緒だったら中断
                if(uuid == (string)data["cid"])
                {
                    // プレイヤーの順位から-3が開始位置
                    offset = i - 3;
                    if(offset < 0)
                    {
                        offset = 0;
                    }
                    break;
                }
            }
        }
        switch (type)
        {
            case Ranking.NodeType.TOTAL:
            default: offsetTotal = offset; break;
            case Ranking.NodeType.HIGH: offsetHigh = offset; break;
            case Ranking.NodeType.WIN: offsetWin = offset; break;
        }
        // The offset is stored in this type's public field before UpdateAll refreshes the scroll.
        scroll.UpdateAll();

        // マイステータスの表示
        var text = go.transform.parent.parent.parent.FindChild("MyStats").GetComponentInChildren<Text>();
        // The saved rank as a percentage of the list length: rank 25 of 1000 entries gives 2.50.
        // With an empty list it stays 0.
        float topPercent = 0.0f;
        if(list.Count > 0)
        {
            topPercent = ((float)rank / (float)list.Count) * 100.0f;
        }
        // The label is the Text under MyStats, found three parents above the list object.
        text.text = "RANK " + rank + " (TOP " + topPercent.ToString("F2") + "%)";
    }
    
    /// <summary>
    /// ランキングのダウンロードコルーチン
    /// </summary>
    private IEnumerator downloadRanking()
    {
        // Waits for the TOTAL download of master and takes the coroutine's last yielded value as
        // the list. A value that is not an IList leaves rankingTotal null, so nothing is drawn for
        // it.
        System.Collections.IEnumerator coroutine = SingletonMonoBehaviour<Ranking>.Instance.CoDownloadRanking(Ranking.NodeType.TOTAL, "master");
        yield return StartCoroutine(coroutine);

        // downloadした結果
        this.rankingTotal = coroutine.Current as System.Collections.IList;

        // ランキングの書き込み
        writeRankingCurrent();
    }

    public void WriteRankingTop()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);
        // Changing the mode redraws all three lists at once.
        rankingViewMode = RankingViewMode.TOP;
        writeRankingCurrent();
    }

    public void WriteRankingMy()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);
        rankingViewMode = RankingViewMode.MY;
        writeRankingCurrent();
    }

    /// <summary>
    /// Both branches draw TOTAL, HIGH and WIN; only the mode passed on differs.
    /// </summary>
    private void writeRankingCurrent()
    {
        switch (rankingViewMode)
        {
            case RankingViewMode.MY :
                {
                    // ランキングを書き込む
                    this.writeRanking(RankingViewMode.MY, Ranking.NodeType.TOTAL);
                    this.writeRanking(RankingViewMode.MY, Ranking.NodeType.HIGH);
                    this.writeRanking(RankingViewMode.MY, Ranking.NodeType.WIN);
                    break;
                }
            case RankingViewMode.TOP:
                {
                    // ランキングを書き込む
                    this.writeRanking(RankingViewMode.TOP, Ranking.NodeType.TOTAL);
                    this.writeRanking(RankingViewMode.TOP, Ranking.NodeType.HIGH);
                    this.writeRanking(RankingViewMode.TOP, Ranking.NodeType.WIN);
                    break;
                }
        }
    }

    public void PushNameChange()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);
    }

    public void PushButtonCommon()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);
    }

    /// <summary>
    /// ランキング書き込みコルーチン
    /// PushNameChangeOKでしか使用していない
    /// </summary>
    private IEnumerator sendRanking()
    {
        // The redraw waits until the global ranking send coroutine has completed.
        yield return StartCoroutine(SingletonMonoBehaviour<GlobalManager>.Instance.SendRankingCoroutine());

        // ランキングを書き込む
        writeRankingCurrent();
    }

    public void PushNameChangeOK()
    {
        // The name is stored Base64-encoded, matching the decoding in Awake and PushNameChangeNG.
        // AchievementManager is notified before the ranking is sent again.
        string str = inputField.text;
        // 名前の保存する処理
        ObscuredPrefs.SetString("name", Base64.ToBase64(str));

        // 名前変更の処理
        AchievementManager.ChangeName();

        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);
        // ランキングを送信して書き換える
        StartCoroutine(this.sendRanking());
    }

    public void PushNameChangeNG()
    {
        // Cancelling puts the saved name back into the field, discarding the edit.
        string str = Base64.FromBase64(ObscuredPrefs.GetString("name"));
        inputField.text = str;
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);
    }

    public void PushStart()
    {
        // ライフが必要数以上あればゲームを開始する
        int needLife = 0;

        // The required life count comes from the MainGameData row at INT_RETRY_NEED_LIFE. Lives
        // are compared here but not spent.
        needLife = MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_RETRY_NEED_LIFE].
            _DATA_VALUE_INT
            ;// 必要数をもらう

        int now = GameData.GetRetryLife();// 現在のライフをもらう

        // The BGM stops whenever enough lives exist, but the sound and scene load are skipped
        // while a fade runs, so repeated presses load Main only once.
        if (now >= needLife)
        {
            // BGMを止める
            SingletonMonoBehaviour<AudioManager>.Instance.StopBGM();

            // メイン画面に移動
            // 二重フェードしないようにする
            if (!SingletonMonoBehaviour<FadeManager>.Instance.isFading)
            {
                SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);

                SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("Main", 0.5f, Color.white);
            }
        }
        else
        {
            //--------------------
            // 広告を表示できる場合
            //--------------------
            if (SingletonMonoBehaviour<GlobalManager>.Instance.adManager.CanRewardMovie())
            {
                // Without enough lives, the window offering a reward movie opens if one can be
                // shown; otherwise the window without the ad opens.
                energyEmptyWindow.SetActive(true);
            }
            // 広告を表示できない場合
            else
            {
                energyEmptyBannerWindow.SetActive(true);
            }
        }
	}

    public void PushShop()
    {
        // The fade check keeps repeated presses from starting a second load of Shop.
        if (!SingletonMonoBehaviour<FadeManager>.Instance.isFading)
        {
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1.0f);

            SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("Shop", 0.5f);
        }
    }
}
