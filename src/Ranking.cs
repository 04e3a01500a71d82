/*
 * Uploads this player's scores to a ranking server and downloads leaderboards into a cache, as a
 * singleton that persists across scene loads. Each request first builds a node name from a fixed
 * prefix, a ".debug" part in debug builds and a per-type suffix; the weekly suffix depends on the
 * server clock. Uploads add the server time to the payload, send it as URL-escaped Base64 JSON and
 * report the score to the platform leaderboard. Downloads number the entries, save the player's
 * own rank and cache the list by type and league.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;


class Ranking : SingletonMonoBehaviour<Ranking> {
	public enum NodeType {
		TOTAL,
		HIGH,
		WIN,
		WEEKLY,
		
	}

	public class RankingDataTotal
	{
		public string  cid; //Client ID
		public string  name;
		public int score;
		public int lang;
		public string gems;
	};


	public class RankingDataHigh
	{
		public string cid; //Client ID
		public string name;
		public int score;
		public int lang; //言語
		public int lv;

		public int rank;
		public string equip_gems;

		public List<int> status;
		public List<int> ranks;

		public List<int> equips;
		public List<int> personalities;
	};

	const string NODE = "sword.v004";
	public const string LEAGUE = "master";

	const string DEBUG_NODE = ".debug";
	const string TOTAL_NODE = ".total";
	const string HIGH_NODE = ".high";
	const string WIN_NODE = ".win";
	/// <summary>
	/// The server root comes from the RANKING_SERVER environment variable when it is set, and
	/// otherwise from a built-in default.
	/// </summary>
	static string API_TIME { get { return (Environment.GetEnvironmentVariable("RANKING_SERVER") ?? "https://ranking.example") + "/cgi/time.cgi"; } }
	static string API_RANKING { get { return (Environment.GetEnvironmentVariable("RANKING_SERVER") ?? "https://ranking.example") + "/cgi/ranking2/ranking2_sword.cgi"; } }
	/// <summary>
	/// Keyed by node type, then by league name. The constructor fills all four types, so only the
	/// league lookup can miss.
	/// </summary>
	public Dictionary<NodeType, Dictionary<string, IList>> caches;

	bool isDownloading;

	public Ranking()
	{
		Dictionary<NodeType, Dictionary<string, IList>>  empty_caches = new Dictionary<NodeType, Dictionary<string, IList>>();
		empty_caches.Add (NodeType.TOTAL,new Dictionary<string, IList>() );
		empty_caches.Add (NodeType.HIGH,new Dictionary<string, IList>() );
		empty_caches.Add (NodeType.WIN,new Dictionary<string, IList>() );
		empty_caches.Add (NodeType.WEEKLY,new Dictionary<string, IList>() );
		caches = empty_caches;
	}


	void Awake()
	{
		// Only the object that the singleton accessor resolves survives. Any other copy removes
		// this component and skips authentication.
		if (this != Instance) {
			Destroy (this);
			return;
		}

		DontDestroyOnLoad (this.gameObject);

		//GameCenterに認証を投げる
		SocialManager.Auth ();
	}

	/// <summary>
	/// Base64 output can contain '+', '/' and '=', which must be escaped inside a query string.
	/// </summary>
	string encode(string inputText)
	{
		string base64  = Base64.ToBase64 (inputText);
		return WWW.EscapeURL (base64);
	}

	/// <summary>
	/// Weeks start on Sunday, and week 1 is the partial week holding day 1. For example, if the 1st
	/// is a Wednesday (DayOfWeek 3), day 4 gives (4+3-1)/7+1 = 1 and day 5 gives (5+3-1)/7+1 = 2.
	/// </summary>
	int getWeek(System.DateTime date)
	{
		var firstDayOfMonth = new System.DateTime(date.Year, date.Month, 1);
		var firstDayOfWeek = (int)firstDayOfMonth.DayOfWeek;

		return (date.Day + firstDayOfWeek - 1) / 7 +1;
	}


	IEnumerator getWeeklyNode()
	{
		string node = string.Empty;

		string url = API_TIME;


		IEnumerator coroutine = HttpManager.Instance.GetJson(url, false);
		yield return StartCoroutine(coroutine);

		IDictionary<string, object> json = coroutine.Current as IDictionary<string, object>;

		//現在時刻を取得
		string str_date = (string)json["time"];

		string format = "yyyy-MM-dd HH:mm:ss";
		// ParseExact throws if the server's "time" string doesn't match this pattern exactly.
		System.DateTime dt = System.DateTime.ParseExact(str_date, format, null);




		// The month and week are not zero-padded, so the suffix takes the form ".year.month.week".
		node = "." + dt.Year + "." + dt.Month + "."+ getWeek(dt);


		yield return node;
	}



	IEnumerator GetNode (NodeType node_type)
	{
		string node = string.Empty;
		string add_node_debug = string.Empty;
		string add_node = TOTAL_NODE;

		if (UnityEngine.Debug.isDebugBuild) {
			add_node_debug = DEBUG_NODE;
		}

		switch (node_type) {
		case NodeType.TOTAL:
			add_node = TOTAL_NODE;
			break;
		case NodeType.HIGH:
			add_node = HIGH_NODE;
			break;
		case NodeType.WIN:
			add_node = WIN_NODE;
			break;
		case NodeType.WEEKLY:
			IEnumerator coroutine = getWeeklyNode ();
			// The weekly suffix needs a round trip to the time endpoint, so GetNode is itself a
			// coroutine and its last Current is the node.
			yield return StartCoroutine (coroutine);
			add_node = (string)coroutine.Current;
			break;
		}

		node = NODE + add_node_debug + add_node;


		yield return node;

	}

	/// <summary>
	/// Reads the saved profile into a RankingDataHigh. The name is stored as Base64 and is decoded
	/// here.
	/// </summary>
	public static RankingDataHigh CreateRankingDataHigh()
	{
		int score = ObscuredPrefs.GetInt ("high_score");
		string cid = ObscuredPrefs.GetString ("uuid");
		string name = Base64.FromBase64 (ObscuredPrefs.GetString ("name"));

		int lang = AppUtil.GetLanguageCode (GameData.GetLangueage());

		List<int> status = new List<int>();

		// Position identifies each stat: index 0 is the level, followed by hp, stamina, atk, def,
		// heal and weight.
		status.Add (GameData.GetLevel ());
		status.Add (ObscuredPrefs.GetInt ("status_hp"));
		status.Add (ObscuredPrefs.GetInt ("status_stamina"));
		status.Add (ObscuredPrefs.GetInt ("status_atk"));
		status.Add (ObscuredPrefs.GetInt ("status_def"));
		status.Add (ObscuredPrefs.GetInt ("status_heal"));
		status.Add (ObscuredPrefs.GetInt ("status_weight"));

		List<int> ranks = new List<int>();

		ranks.Add (ObscuredPrefs.GetInt ("rank_hp"));
		ranks.Add (ObscuredPrefs.GetInt ("rank_stamina"));
		ranks.Add (ObscuredPrefs.GetInt ("rank_atk"));
		ranks.Add (ObscuredPrefs.GetInt ("rank_def"));
		ranks.Add (ObscuredPrefs.GetInt ("rank_heal"));


		List<int> equips = new List<int>();
		equips.Add (ObscuredPrefs.GetInt ("equip_weapon"));
		equips.Add (ObscuredPrefs.GetInt ("equip_armor"));
		equips.Add (ObscuredPrefs.GetInt ("equip_ring"));
		equips.Add (ObscuredPrefs.GetInt ("equip_ring2"));


		List<int> personalities = new List<int>();
		personalities.Add (ObscuredPrefs.GetInt ("personality_brave"));
		personalities.Add (ObscuredPrefs.GetInt ("personality_moral"));
		personalities.Add (ObscuredPrefs.GetInt ("personality_abnormal"));


		RankingDataHigh data = new RankingDataHigh () {
			cid = cid,
			name = name,
			score = score,
			lang = lang,
			ranks = ranks,
			equips = equips,
			status = status,
			rank = ObscuredPrefs.GetInt("rank_high"),
			equip_gems = ObscuredPrefs.GetString ("equip_gems"),
			personalities = personalities
		};

		return data;
	}

	/// <summary>
	/// The high-score upload goes to the league saved in ObscuredPrefs, with bronze as the default.
	/// It returns the iterator alongside the started Coroutine so that the caller can inspect its
	/// Current.
	/// </summary>
	public Coroutine UploadRanking(RankingDataHigh data, out IEnumerator coroutine)
	{
		Hashtable add_hash = new Hashtable ();
		add_hash.Add ("cid",data.cid);
		add_hash.Add ("name",data.name);
		add_hash.Add ("score",data.score);
		add_hash.Add ("lang",data.lang);
		add_hash.Add ("equip_gems",data.equip_gems);

		add_hash.Add ("status",data.status);
		add_hash.Add ("ranks",data.ranks);

		add_hash.Add ("equips",data.equips);
		add_hash.Add ("personalities",data.personalities);

		coroutine = coUploadRanking (NodeType.HIGH,add_hash, ObscuredPrefs.GetString("league", "bronze") );
		return StartCoroutine (coroutine);

	}

	/// <summary>
	/// Total scores always go to the LEAGUE league, whatever league the player has saved.
	/// </summary>
	public Coroutine UploadRanking(RankingDataTotal data)
	{
		Hashtable add_hash = new Hashtable ();
		add_hash.Add ("cid",data.cid);
		add_hash.Add ("name",data.name);
		add_hash.Add ("score",data.score);
		add_hash.Add ("lang",data.lang);
		add_hash.Add ("equip_gems",data.gems);

		return StartCoroutine( coUploadRanking (NodeType.TOTAL,add_hash, LEAGUE));
	}

	//ランキングデータを送信するバージョン
	IEnumerator coUploadRanking(NodeType node_type, Hashtable hash,string league)
	{
		string node = string.Empty;


		IEnumerator coroutine = GetNode (node_type);
		yield return StartCoroutine(coroutine);
		node = (string)coroutine.Current;


		string url = API_TIME;


		coroutine = HttpManager.Instance.GetJson(url, false);
		yield return StartCoroutine(coroutine);

		IDictionary<string, object> json = coroutine.Current as IDictionary<string, object>;

		//現在時刻を取得
		hash.Add("realtime",json["time"]);

		// The Hashtable passed in is modified here: it now carries the server's "realtime" value
		// next to the player fields.
		string jsonString = MiniJSON.Json.Serialize(hash);

		// The escaped Base64 text serves both as the data query parameter and as the request body.
		string base64Str = encode (jsonString);


		//request
		url = API_RANKING;
		url += "?node=";
		url += encode(node);
		url += "&league=";
		url += encode(league);
		url += "&mode=";
		url += encode("upload");
		url += "&data=";
		url += base64Str;

		//ランキングを送る
		switch (node_type) {
		case NodeType.HIGH:
			// The platform leaderboard is told before the ranking server; WEEKLY and WIN types
			// send nothing to it.
			SocialManager.ReportScore("high",(int)hash["score"]);
			break;
		case NodeType.TOTAL:
			SocialManager.ReportScore("total",(int)hash["score"]);
			break;
		}


		UnityEngine.Debug.Log(url);

		coroutine = HttpManager.Instance.SendJson(url, base64Str);
		yield return StartCoroutine(coroutine);

		// This final yield passes SendJson's result string out as the iterator's last Current.
		yield return (string)coroutine.Current;

		UnityEngine.Debug.Log("SendEnd");
	}



	public bool IsDonwloading()
	{
		return isDownloading;
	}

	//サーバーからランキングをDLしてキャッシュに保存する
	public IEnumerator CoDownloadRanking(NodeType node_type, string league = "master")
	{
		isDownloading = true;

		string cid = ObscuredPrefs.GetString ("uuid");

		string url = string.Empty;
		string node = string.Empty;

		IEnumerator coroutine = GetNode (node_type);
		yield return StartCoroutine(coroutine);
		node = (string)coroutine.Current;

		//request
		url = API_RANKING;
		url += "?node=";
		url += encode(node);
		url += "&league=";
		url += encode(league);
		url += "&mode=";
		url += encode("download");


		UnityEngine.Debug.Log("DL:"+url);


		IEnumerator coroutine_ranking = HttpManager.Instance.GetJson(url, true);
		yield return StartCoroutine(coroutine_ranking);

		// If the response isn't a list, json is null, the ranking loop is skipped, and null is
		// cached and yielded.
		IList json = coroutine_ranking.Current as IList;

		if (json != null) {
			// The rank goes up only when the score drops below the previous one, so equal scores
			// share a rank and no numbers are skipped. For example, scores 100, 100, 90 get ranks
			// 1, 1, 2, in the order the entries were received.
			long score_pre = long.MaxValue;
			int rank = 0;
			foreach(IDictionary elem in json)
			{
				// MiniJSON decodes whole numbers as long, which is why the value is cast to long.
				long score = (long)elem["score"];
				if (score < score_pre) {
					score_pre = score;
					rank++;
				}
				//cidで判定できる
				elem.Add("rank",rank);

				if (cid == (string)elem["cid"]) {
					// WEEKLY ranks are written into the list but are not saved to ObscuredPrefs.
					switch (node_type) {
					case NodeType.TOTAL:
						ObscuredPrefs.SetInt ("total_rank", rank);
						break;
					case NodeType.HIGH:
						ObscuredPrefs.SetInt ("high_rank", rank);
						break;
					case NodeType.WIN:
						ObscuredPrefs.SetInt ("win_rank", rank);
						break;
					}
				}

			}
		}

		caches[node_type][league] = json;


		isDownloading = false;

		yield return json;
	}


	/// <summary>
	/// Returns null both when the league was never downloaded and when the last download returned
	/// no list.
	/// </summary>
	public IList GetCache(NodeType type,string league)
	{
		if(!caches[type].ContainsKey(league) )
		{
			return null;
		}

		return caches[type][league];

	}

	/// <summary>
	/// Unknown strings fall back to 0, the same as bronze. GetLeagueString maps ids 0–4 back to
	/// names and turns any other id into "bronze".
	/// </summary>
	public static int GetLeagueID(string league_string)
	{
		int ret = 0;
		if (league_string == "bronze") {
			ret = 0;
		}else if(league_string =="silver"){
			ret = 1;
		}else if(league_string =="gold"){
			ret = 2;
		}else if(league_string =="diamond"){
			ret = 3;
		}else if(league_string == LEAGUE)
		{
			ret = 4;
		}


		return ret;

	}

	public static string GetLeagueString(int id)
	{
		switch (id) {
		case 0:
			return "bronze";
		case 1:
			return "silver";
		case 2:
			return "gold";
		case 3:
			return "diamond";
		case 4:
			return LEAGUE;


		default:
			return "bronze";
		}

	}




}
