using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using MiniJSON;

public class GlobalManager : SingletonMonoBehaviour<GlobalManager>
{
	private readonly static int[] notificationTable = { 7, 30, 60, 90 };

	public const string VERSION = "1.0.0";

	public const string SCORE_SUFFIX = "P";
    public const float BGM_VOLUME = 0.5f;

    public const string IOS_STORE_ID = "YOUR_IOS_STORE_ID";
	public const string ANDROID_STORE_ID = "com.example.app";
	public const string ANDROID_STORE_URL = "market://details?id=" + ANDROID_STORE_ID;

	public AdManager adManager;

    
	bool isSetuped = false;
	bool _firstPlay = true;
	public bool FirstPlay
	{
		get { return _firstPlay; }
		set { _firstPlay = value; }
	}

	void localNotification(int day, string text)
	{
		var context = new AndroidJavaObject("com.rebuild.localnotification.LocalNotification");
		if( context != null )
		{
			int time = 60 * 60 * 24 * day;
			int id = 10000 + day;
			context.Call("sendNotification", text, time, id);
			context.Dispose();
		}
	}

	void localNotifications()
	{
		for(int i = 0; i < 3; i++) {
			localNotification(1 + i, "起動してボーナスをもらおう！");
		}
		foreach(int day in notificationTable) {
			localNotification(day, "たまには一閃いかが？ボーナスもあるよ！");
		}
	}

	public void Setup()
	{
		if (isSetuped == false) {
			isSetuped = true;
			localNotifications();
		}
	}

	void Awake()
	{
		// シングルトンでありenableなコンポーネントが複数組み込まれた場合は自身を破棄する
		if( this != Instance ){
			Destroy (this);
			return;
		}
		DontDestroyOnLoad(gameObject);

#if UNITY_ANDROID || UNITY_IPHONE
		if (Application.isMobilePlatform || Application.isEditor) {
			float scale = 1024.0f / Screen.height;
			if (scale > 1.0f) { scale = 1.0f; }
			int x = (int)(Screen.width * scale);
			int y = (int)(Screen.height * scale);
			Screen.SetResolution(x, y, true, 15);
		}
		else {
			Screen.SetResolution(750, 1334, true, 15);
		}
#endif
		Screen.fullScreen = false;
		AdManager.Description desc = new AdManager.Description();
		desc.ADMOB_AndroidUnitId = "YOUR_ADMOB_ANDROID_UNIT_ID";
		desc.ADMOB_iOSUnitId = "YOUR_ADMOB_IOS_UNIT_ID";
		desc.AC_iOSAppID = "YOUR_ADCOLONY_IOS_APP_ID";
		desc.AC_iOSZoneID = "YOUR_ADCOLONY_IOS_ZONE_ID";
		desc.AC_AndroidAppID = "YOUR_ADCOLONY_ANDROID_APP_ID";
		desc.AC_AndroidZoneID = "YOUR_ADCOLONY_ANDROID_ZONE_ID";
		gameObject.AddComponent<ChartboostSDK.Chartboost>();
		adManager = new AdManager(desc);
	}

	private void OnDialogClose(MNDialogResult result)
	{
		//parsing result
		switch(result) {
    	case MNDialogResult.YES:
				Application.Quit();
        	break;
	    case MNDialogResult.NO:
				//do nothing
        	break;
		}
	}

	public List<GameObject> stackDialogs = new List<GameObject>();

	// Update is called once per frame
	void Update ()
	{
		if (Screen.orientation != ScreenOrientation.Portrait) {
			Screen.orientation = ScreenOrientation.Portrait;
		}

		if (Application.platform == RuntimePlatform.Android){
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if (stackDialogs.Count > 0) {
					int top = stackDialogs.Count - 1;
					GameObject topDialog = stackDialogs[top];
					PlayMakerFSM fsm = topDialog.GetComponent<PlayMakerFSM>();
					if (fsm) {
						fsm.SendEvent("CLOSE_EVENT");
					}
				} else {
					if (Application.loadedLevelName == "Title") {
					string title = "確認";
						string msg = "一閃勇者を終了しますか？";
						if (GameData.GetLangueage() != SystemLanguage.Japanese) {
							title = "Check";
							msg = "Close SLASH HERO ?";
						}
						MobileNativeDialog dialog = new MobileNativeDialog(title, msg);
						dialog.OnComplete += OnDialogClose;
					}
				}
			}
		}
	}

	public IEnumerator SendRankingCoroutine()
	{
		int lang = AppUtil.GetLanguageCode(GameData.GetLangueage());
		string uuid = ObscuredPrefs.GetString("uuid");
		int total = ObscuredPrefs.GetInt("total_score");
		string name = Base64.FromBase64(ObscuredPrefs.GetString("name"));

		// データ作成
		Ranking.RankingDataTotal data = new Ranking.RankingDataTotal();
		data.cid = uuid;
		data.name = name;
		data.score = total;
		data.lang = lang;
		data.gems = ObscuredPrefs.GetString("equip_gems");

		// ポストデータをサーバーに投稿
		yield return SingletonMonoBehaviour<Ranking>.Instance.UploadRanking(data);

		// ハイスコアも投稿する
		string json = ObscuredPrefs.GetString("ranking_data_high");
		if (json != string.Empty) {
			Ranking.RankingDataHigh dataHigh = LitJson.JsonMapper.ToObject<Ranking.RankingDataHigh>(json);
			System.Collections.IEnumerator coroutine;
			yield return SingletonMonoBehaviour<Ranking>.Instance.UploadRanking(dataHigh, out coroutine);
			yield return coroutine.Current;
		} else {
			yield return null;
		}
	}

	// レビューをしてみる
	public void Rate(System.Action<MNDialogResult> callback)
	{
		string title = GameData.GetMessage(145);
		string message = GameData.GetMessage(146);
		string yes = GameData.GetMessage(147);
		string never = GameData.GetMessage(148);
		string later = GameData.GetMessage(149);

		MobileNativeRateUs rate = new MobileNativeRateUs(title, message, yes, never, later);
		rate.SetAppleId(IOS_STORE_ID);
		rate.SetAndroidAppUrl(ANDROID_STORE_URL);
		rate.OnComplete += callback;

		rate.Start();
	}

	public void Share(string imageName)
	{
		string json = ObscuredPrefs.GetString("view_data");
		string msg = string.Empty;
		Dictionary<string, object> viewData = Json.Deserialize(json) as Dictionary<string, object>;

		// 評価を持ってくる
		IList pers = (IList)viewData["personalities"];
		int brave = System.Convert.ToInt32(pers[0]);
		int moral = System.Convert.ToInt32(pers[1]);
		int abnormal = System.Convert.ToInt32(pers[2]);
		string personality = NpcManager.GetPersonalityText(brave, moral, abnormal);

		// ランクを表す文字列を作る
		IList ranks = (IList)viewData["ranks"];
		int leagueID = Ranking.GetLeagueID(ObscuredPrefs.GetString("league"));
		string league = GameData.GetMessage(120 + leagueID);
		if (GameData.GetLangueage() == SystemLanguage.Japanese) {
			msg = "評価『" + personality + "』\n";
			foreach(object rank in ranks) {
				int id = System.Convert.ToInt32(rank);
				Google2u.StatusRankDataRow record = Google2u.StatusRankData.Instance.Rows[id];
				msg += record._RANK_TEXT;
			}
			msg += "\n";
			msg += viewData["score"].ToString() + "P\n";
			msg += league + ObscuredPrefs.GetInt("high_rank") + "位\n";
			msg += "スラッシュRPG一閃勇者】\n";
			msg += "プレイ⇒http://play.example/slashhero\n";
			msg += "#一閃勇者";
		}
		else {
			msg = "<" + personality + ">\n";
			foreach(object rank in ranks) {
				int id = System.Convert.ToInt32(rank);
				Google2u.StatusRankDataRow record = Google2u.StatusRankData.Instance.Rows[id];
				msg += record._RANK_TEXT;
			}
			msg += "\n";
			msg += viewData["score"].ToString() + "P\n";
			msg += league + " RANK" + ObscuredPrefs.GetInt("high_rank") + "\n";
			msg += "[SLASH HERO]\n";
			msg += "PLAY -> http://play.example/slashhero\n";
			msg += "#SLASH_HERO";
		}
		string path = UnityEngine.Application.persistentDataPath + "/" + imageName;
		SocialConnector.Share(msg, null, path);
	}
}
