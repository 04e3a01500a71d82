// Tests of the result screen (score, rank plates, missions) and the title through the classes that carry their
// rules (ResultManager, the mission actions, SceneTitle, InfiniteScrollItemRanking, GameData), with the few
// scene objects they look up built here and the ranking boards served by the ranking server's stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResultAndTitleTests : EngineTest
{
	readonly RankingServer server;

	public ResultAndTitleTests()
	{
		// Every ranking address the code calls goes to the stand-in on a free loopback port.
		server = StartServer();
	}

	public override void Dispose()
	{
		base.Dispose();
		EngineLoop.SceneLoaded = null;
		server.Dispose();
	}

	// ---- scene parts the classes look up

	static Transform AddChild(Transform parent, string name)
	{
		Transform child = new GameObject(name, typeof(RectTransform)).transform;
		child.SetParent(parent, false);
		return child;
	}

	static Text AddText(Transform parent, string name)
	{
		return AddChild(parent, name).gameObject.AddComponent<Text>();
	}

	static Text TextOf(Transform t, int child)
	{
		return t.GetChild(child).GetComponent<Text>();
	}

	// The result rank panel: children 2, 3, 4 are the plates of the player, the entry above and the entry
	// below. A plate: rank and score texts, five status rank texts, four equip icons; ResultRanking on it.
	static Transform RankPanel()
	{
		Transform panel = new GameObject("Ranking_Rank_Panel").transform;
		AddChild(panel, "Title");
		AddChild(panel, "Frame");
		foreach (string name in new[] { "My_Plate", "Up_Plate", "Down_Plate" }) {
			Transform plate = AddChild(panel, name);
			plate.gameObject.AddComponent<Button>().interactable = false;
			plate.gameObject.AddComponent<ResultRanking>();
			AddText(plate, "Rank");
			AddText(plate, "Score");
			Transform ranks = AddChild(plate, "Ranks");
			for (int i = 0; i < 5; i++)
				AddText(ranks, "Rank" + i);
			Transform equips = AddChild(plate, "Equips");
			for (int i = 0; i < 4; i++)
				AddChild(equips, "Equip" + i).gameObject.AddComponent<Image>();
		}
		return panel;
	}

	// The result mission window: three buttons (name, mission and reward texts, an icon), the content
	// window with its FSM and reward text, and the reward window.
	class Missions
	{
		public Transform root, content, reward;

		public Missions()
		{
			root = new GameObject("Mission_Root").transform;
			for (int i = 0; i < 3; i++) {
				Transform button = AddChild(root, "Mission_Button" + i);
				AddText(button, "Name");
				AddText(button, "Mission");
				AddText(button, "Reward");
				AddChild(button, "Icon").gameObject.AddComponent<Image>();
			}
			content = new GameObject("MissionContent_Window").transform;
			content.gameObject.AddComponent<PlayMakerFSM>();
			AddText(AddChild(content, "MissionContent_Plate"), "Reward_Text");
			content.gameObject.SetActive(false);
			reward = new GameObject("MissionReward_Root").transform;
			AddText(AddChild(reward, "Reward_Bg"), "Reward_Text");
			reward.gameObject.SetActive(false);
		}

		public string Mission(int button)
		{
			return root.GetChild(button).GetChild(1).GetComponent<Text>().text;
		}
	}

	static MissionDataRow MissionOf(int textId)
	{
		return MissionData.Instance.Rows.Single(r => r._MISSION_ID == textId);
	}

	static string MissionText(int textId)
	{
		return TextListMission.Instance.Rows[textId]._TEXT_MISSION_US;
	}

	// The mission actions reach ResultManager through GameManager.Instance. Main's scene is not built here,
	// so a GameManager that never woke (its object stays inactive) is the singleton, holding the manager
	// its Awake would have made.
	static void ResultScreenOf(ResultManager result)
	{
		GameObject go = new GameObject("GameManager");
		go.SetActive(false);
		GameManager manager = go.AddComponent<GameManager>();
		manager.resultManager = result;
		typeof(SingletonMonoBehaviour<GameManager>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static)
			.SetValue(null, manager);
	}

	// ---- ranking boards

	// One player's profile, sent as GlobalManager sends it after a run: the total, then (with a high
	// score) the high-score record to the bronze league.
	static void Upload(string uuid, string name, int total, int high = 0, string ranks = "[0,0,0,0,0]")
	{
		ObscuredPrefs.SetString("uuid", uuid);
		ObscuredPrefs.SetString("name", Base64.ToBase64(name));
		ObscuredPrefs.SetInt("total_score", total);
		ObscuredPrefs.SetString("league", "bronze");
		GameData.SetLanguage(SystemLanguage.English);
		ObscuredPrefs.SetString("ranking_data_high", high == 0 ? "" : "{\"cid\":\"" + uuid + "\",\"name\":\"" + name
			+ "\",\"score\":" + high + ",\"lang\":2,\"lv\":1,\"rank\":0,\"equip_gems\":\"\",\"status\":[1,150,400,10,5,30,20],"
			+ "\"ranks\":" + ranks + ",\"equips\":[0,0,0,0],\"personalities\":[0,0,0]}");
		RunToEnd(GlobalManager.Instance, GlobalManager.Instance.SendRankingCoroutine());
	}

	// A new save for the player "me" in the bronze league, as the title makes it.
	static void NewPlayer()
	{
		GameData.SaveDataInit();
		ObscuredPrefs.SetString("uuid", "me");
		ObscuredPrefs.SetString("name", Base64.ToBase64("Me"));
		ObscuredPrefs.DeleteKey("ranking_data_high");
		GameData.SetLanguage(SystemLanguage.English);
	}

	// The bronze high-score board Bob 900, Amy 700, Cal 300, downloaded as the result screen has it.
	static void BronzeBoard()
	{
		Upload("bob", "Bob", 900, 900, "[24,3,0,0,0]");
		Upload("amy", "Amy", 700, 700);
		Upload("cal", "Cal", 300, 300);
		NewPlayer();
		Run(new DownloadRankingHigh { leagueID = 0 });
	}

	// ---- result: score, new record, level

	[Fact]
	public void ResultScoreIsAddedToTheTotalAndOnlyAHigherScoreIsANewRecord()
	{
		ObscuredPrefs.SetInt("total_score", 1000);
		ObscuredPrefs.SetInt("high_score", 500);

		Assert.False(new ResultManager().UpdateScore(500, null));
		Assert.Equal(1500, ObscuredPrefs.GetInt("total_score"));
		Assert.Equal(500, ObscuredPrefs.GetInt("high_score"));

		Assert.True(new ResultManager().UpdateScore(800, null));
		Assert.Equal(2300, ObscuredPrefs.GetInt("total_score"));
		Assert.Equal(800, ObscuredPrefs.GetInt("high_score"));
	}

	[Fact]
	public void CharaLevelRisesByTheScoreTableAndStopsAtItsLastRow()
	{
		// What the result's exp meter does with the run's exp (GameManager.updateExpMeter).
		int last = SkillUpScoreData.Instance.Rows.Count - 1;
		Assert.Equal(1, GameData.GetLevel());
		Assert.Equal(SkillUpScoreData.Instance.Rows[1]._LEVELUP_SCORE, GameData.GetLevelUpAmount(0));
		int startHp = GameData.GetStartHP(0);

		GameData.AddLevel();
		GameData.AddStartHpLv();

		Assert.Equal(2, GameData.GetLevel());
		Assert.Equal(SkillUpScoreData.Instance.Rows[2]._LEVELUP_SCORE, GameData.GetLevelUpAmount(0));
		Assert.True(GameData.GetStartHP(0) > startHp);

		for (int i = 0; i < last + 3; i++) {
			GameData.AddLevel();
			GameData.AddStartHpLv();
		}
		Assert.Equal(last, GameData.GetLevel());
		Assert.Equal(last, GameData.GetStartHpLv());
		Assert.Equal(SkillUpScoreData.Instance.Rows[last]._LEVELUP_SCORE, GameData.GetLevelUpAmount(5));
		// A skill value asked past its table reads the last row.
		Assert.Equal(SkillUpData.Instance.Rows.Last()._ATK_ENEMY, GameData.GetAtkEnemy(SkillUpData.Instance.Rows.Count + 4));
	}

	// ---- result: rank plates and missions

	[Fact]
	public void ResultRunIsPlacedOnTheDownloadedBoardAndOffersItsMissions()
	{
		Host.Boot();
		BronzeBoard();
		var result = new ResultManager();
		Transform panel = RankPanel();
		var missions = new Missions();
		ResultScreenOf(result);

		Assert.True(result.UpdateScore(800, null));
		Assert.False(result.FlashRank(800, panel, out bool rankUp));
		Assert.True(rankUp);

		Transform me = panel.GetChild(2), up = panel.GetChild(3);
		Assert.Equal("2", TextOf(me, 0).text);
		Assert.Equal("800P", TextOf(me, 1).text);
		Assert.Equal("1", TextOf(up, 0).text);
		Assert.Equal("900P", TextOf(up, 1).text);
		Assert.Equal("Bob", up.GetComponent<ResultRanking>().GetData()["name"]);
		Assert.True(up.GetComponent<Button>().interactable);
		// Bob's status ranks come from the rank table.
		Assert.Equal(StatusRankData.Instance.Rows[24]._RANK, up.GetChild(2).GetComponentsInChildren<Text>()[0].text);
		Assert.Equal(StatusRankData.Instance.Rows[3]._RANK, up.GetChild(2).GetComponentsInChildren<Text>()[1].text);
		Assert.Equal(2, ObscuredPrefs.GetInt("now_rank"));
		Assert.Equal(2, ObscuredPrefs.GetInt("high_rank"));

		// Top ten with a rank-up, a new record, the first play of the day: their missions by priority.
		result.FlashMission(missions.root, missions.content, missions.reward, 3, false);
		Assert.Equal(new[] { MissionText(10), MissionText(9), MissionText(8) }, Enumerable.Range(0, 3).Select(missions.Mission));

		Run(new RunMissionButton { button_id = 0 });
		Assert.Equal(MissionOf(10)._REWARD_VALUE, GameData.GetExp());
		Assert.False(missions.root.GetChild(0).gameObject.activeSelf);
		Assert.True(missions.reward.gameObject.activeSelf);
		Assert.Equal(TextListMission.Instance.Rows[10]._TEXT_REWARD_US, missions.reward.GetChild(0).GetChild(0).GetComponent<Text>().text);

		Run(new RunMissionButton { button_id = 2 });
		Assert.Equal(MissionOf(8)._REWARD_VALUE, GameData.GetGold());
		Assert.True(GameData.IsDailyFirstPlayEnd());
	}

	[Fact]
	public void FirstPlaceOffersTheShareMissionThatPaysWhenTheRunIsShared()
	{
		Host.Boot();
		BronzeBoard();
		var result = new ResultManager();
		var missions = new Missions();
		ResultScreenOf(result);
		result.UpdateScore(1000, null);

		Assert.True(result.FlashRank(1000, RankPanel(), out bool rankUp));
		result.FlashMission(missions.root, missions.content, missions.reward, 3, false);
		Assert.Equal(new[] { MissionText(4), MissionText(5), MissionText(9) }, Enumerable.Range(0, 3).Select(missions.Mission));

		// The share mission opens its content window first; sharing pays.
		Run(new RunMissionButton { button_id = 1 });
		Assert.True(missions.content.gameObject.activeSelf);
		Assert.Equal(2, missions.content.GetComponent<PlayMakerFSM>().FsmVariables.GetFsmInt("MISSION_TYPE").Value);
		Assert.Equal(0, GameData.GetGold());

		Run(new RunMissionContentButton());

		Assert.Equal(MissionOf(5)._REWARD_VALUE, GameData.GetGold());
		Assert.False(missions.root.GetChild(1).gameObject.activeSelf);
		var shared = (IDictionary)MiniJSON.Json.Deserialize(ObscuredPrefs.GetString("view_data"));
		Assert.Equal("me", shared["cid"]);
		Assert.Equal(1000L, Convert.ToInt64(shared["score"]));
		Assert.Equal(1L, Convert.ToInt64(shared["rank"]));
	}

	[Fact]
	public void RunBelowTheWholeBoardRanksLastAndKeepsTheBestRank()
	{
		Host.Boot();
		BronzeBoard();
		ObscuredPrefs.SetInt("now_rank", 2);
		ObscuredPrefs.SetInt("high_rank", 2);
		ObscuredPrefs.SetInt("high_score", 800);
		var result = new ResultManager();
		Transform panel = RankPanel();

		Assert.False(result.UpdateScore(200, null));
		Assert.False(result.FlashRank(200, panel, out bool rankUp));

		Assert.False(rankUp);
		Assert.Equal("4", TextOf(panel.GetChild(2), 0).text);
		Assert.Equal("300P", TextOf(panel.GetChild(3), 1).text);
		Assert.Null(panel.GetChild(4).GetComponent<ResultRanking>().GetData());
		Assert.Equal(4, ObscuredPrefs.GetInt("now_rank"));
		Assert.Equal(2, ObscuredPrefs.GetInt("high_rank"));
	}

	[Fact]
	public void WithoutADownloadedBoardNoPlateIsDrawnAndNoRankingMissionIsOffered()
	{
		Host.Boot();
		NewPlayer();
		ObscuredPrefs.SetInt("now_rank", 5);
		var result = new ResultManager();
		var missions = new Missions();
		ResultScreenOf(result);
		Transform panel = RankPanel();
		result.UpdateScore(100, null);

		Assert.False(result.FlashRank(100, panel, out bool rankUp));
		result.FlashMission(missions.root, missions.content, missions.reward, 3, false);

		Assert.False(rankUp);
		Assert.Null(result.GetNowData());
		Assert.Equal(string.Empty, TextOf(panel.GetChild(2), 0).text);
		Assert.Equal(5, ObscuredPrefs.GetInt("now_rank"));
		Assert.Equal(new[] { MissionText(9), MissionText(8) }, Enumerable.Range(0, 2).Select(missions.Mission));
		foreach (int ranked in new[] { 4, 5, 10 })
			Assert.DoesNotContain(MissionText(ranked), Enumerable.Range(0, 3).Select(missions.Mission));
	}

	// ---- title

	class Title
	{
		public SceneTitle scene;
		public Text myStats;
		public Transform list;
		public List<Sprite> icons;

		// The title with its total ranking list: MyStats beside the list's page, a ScrollRect, the list
		// (InfiniteScroll) and its row: frame, rank, name and score, five gem icons, the language icon.
		public Title(bool withList)
		{
			GameObject go = new GameObject("SceneTitle");
			go.SetActive(false);
			scene = go.AddComponent<SceneTitle>();
			scene.inputField = new GameObject("Name_Input").AddComponent<InputField>();
			scene.dairyBonusRoot = Hidden("DairyBonus_Root");
			scene.energyEmptyWindow = Hidden("EnergyEmpty_Window");
			scene.energyEmptyBannerWindow = Hidden("EnergyEmptyBanner_Window");
			scene.fsmEventMessage = go.AddComponent<PlayMakerFSM>();
			if (withList) {
				Transform window = new GameObject("Ranking_Window").transform;
				myStats = AddText(AddChild(window, "MyStats"), "Text");
				Transform scroll = AddChild(AddChild(window, "Total_Page"), "Scroll");
				scroll.gameObject.AddComponent<ScrollRect>();
				list = AddChild(scroll, "Content");
				Transform row = AddChild(list, "Row");
				AddChild(row, "Frame").gameObject.AddComponent<Image>();
				AddText(row, "Rank");
				AddText(row, "Name");
				AddText(row, "Score");
				for (int i = 0; i < 6; i++)
					AddChild(row, "Icon" + i).gameObject.AddComponent<Image>();
				LanguageIcon language = go.AddComponent<LanguageIcon>();
				icons = language.icons = Enumerable.Range(0, 11).Select(i => Resources.Load<Sprite>("Language" + i)).ToList();
				var item = row.gameObject.AddComponent<InfiniteScrollItemRanking>();
				typeof(InfiniteScrollItemRanking).GetField("scene", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(item, scene);
				typeof(InfiniteScrollItemRanking).GetField("languageIcon", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(item, language);
				list.gameObject.AddComponent<ItemControllerInfinite>();
				scene.listTotal = list.gameObject;
				scene.scrollTotal = list.GetComponent<InfiniteScroll>();
			}
			go.SetActive(true);
		}

		static GameObject Hidden(string name)
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			return go;
		}

		// The list's shown row i: its three texts and its images.
		public Text[] Texts(int i) { return list.Find(i.ToString()).GetComponentsInChildren<Text>(); }

		public Image[] Images(int i) { return list.Find(i.ToString()).GetComponentsInChildren<Image>(); }

		public void WaitForTheBoard()
		{
			Assert.True(EngineLoop.RunUntil(() => scene.rankingTotal != null, 3000));
		}
	}

	[Fact]
	public void TitleShowsTheTotalBoardAroundThePlayerThenFromTheTop()
	{
		Host.Boot();
		string[] names = { "Ann", "Ben", "Cid", "Dan" };
		for (int i = 0; i < names.Length; i++)
			Upload(names[i].ToLower(), names[i], 600 - 100 * i);
		Upload("eve", "Eve", 200);
		Upload("fay", "Fay", 100);
		Upload("me", "Me", 250);

		var title = new Title(true);
		title.WaitForTheBoard();

		// Seven players, the player fifth: the list starts three rows above the player's.
		Assert.Equal(5, ObscuredPrefs.GetInt("total_rank"));
		Assert.Equal("RANK 5 (TOP 71.43%)", title.myStats.text);
		Assert.Equal(new[] { "2", "Ben", "500P" }, title.Texts(0).Select(t => t.text));
		Assert.Equal(new[] { "5", "Me", "250P" }, title.Texts(3).Select(t => t.text));
		Assert.NotEqual(title.Images(0)[0].color, title.Images(3)[0].color);
		Assert.Same(title.icons[AppUtil.GetLanguageCode(SystemLanguage.English)], title.Images(3)[6].sprite);
		// Past the end of the board a row shows a blank entry.
		Assert.Equal(new[] { "0", "-", "0P" }, title.Texts(6).Select(t => t.text));

		title.scene.WriteRankingTop();

		Assert.Equal(new[] { "1", "Ann", "600P" }, title.Texts(0).Select(t => t.text));
		Assert.Equal(new[] { "5", "Me", "250P" }, title.Texts(4).Select(t => t.text));
	}

	[Fact]
	public void ClearedNameIsSavedAndTheNextTitleKeepsTheSave()
	{
		Host.Boot();
		var title = new Title(false);
		ObscuredPrefs.SetString("league", "gold");

		title.scene.inputField.text = "";
		title.scene.PushNameChangeOK();

		new Title(false);
		Assert.Equal("", Base64.FromBase64(ObscuredPrefs.GetString("name")));
		Assert.Equal("gold", ObscuredPrefs.GetString("league"));
	}

	[Fact]
	public void StartNeedsEnoughLivesOrOpensTheEnergyWindowAndShopLoadsTheShop()
	{
		Host.Boot();
		int need = MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_RETRY_NEED_LIFE]._DATA_VALUE_INT;
		var title = new Title(false);
		title.WaitForTheBoard();
		ObscuredPrefs.SetInt("retry_life", need - 1);

		title.scene.PushStart();
		EngineLoop.RunFrames(60);

		// No reward video can be shown here, so the window without the video offer opens.
		Assert.True(title.scene.energyEmptyBannerWindow.activeSelf);
		Assert.False(title.scene.energyEmptyWindow.activeSelf);
		Assert.Equal("Title", Application.loadedLevelName);

		ObscuredPrefs.SetInt("retry_life", need);
		title.scene.PushStart();
		FadeManager fade = SingletonMonoBehaviour<FadeManager>.Instance;
		Assert.True(EngineLoop.RunUntil(() => Application.loadedLevelName == "Main" && !fade.isFading, 600));

		new Title(false).scene.PushShop();
		Assert.True(EngineLoop.RunUntil(() => Application.loadedLevelName == "Shop", 600));
	}

	// ---- title rules: lives by gold, daily bonus and flags

	[Fact]
	public void RefillByGoldCostsFifteenGoldAndFillsTheLives()
	{
		GameData.SaveDataInit();
		GameData.AddGold(20);
		GameData.AddRetryLife(-GameData.GetRetryLfeMax());
		GameObject go = new GameObject("SceneTitle");
		go.SetActive(false);
		SceneTitle title = go.AddComponent<SceneTitle>();
		title.fsmEventMessage = go.AddComponent<PlayMakerFSM>();

		title.PushRetryLifeHealByGold();

		Assert.Equal(5, GameData.GetGold());
		Assert.Equal(GameData.GetRetryLfeMax(), GameData.GetRetryLife());
		Assert.Equal(new[] { "ENERGY_ADD_EVENT" }, title.fsmEventMessage.SentEvents);
	}

	[Fact]
	public void LoginBonusIsPaidOncePerDayAndTheDailyFlagsResetOnANewDay()
	{
		Host.Boot();
		int bonus = BonusData.Instance.Rows[8]._BONUS_VALUE;
		var first = new Title(false);
		first.WaitForTheBoard();
		Assert.True(first.scene.dairyBonusRoot.activeSelf);
		Assert.Equal(bonus, GameData.GetGold());
		GameData.SetDailyFirstPlayEnd();

		var again = new Title(false);
		again.WaitForTheBoard();
		Assert.False(again.scene.dairyBonusRoot.activeSelf);
		Assert.Equal(bonus, GameData.GetGold());
		Assert.True(GameData.IsDailyFirstPlayEnd());

		ObscuredPrefs.SetString("last_play_time", DateTime.Now.AddDays(-1).ToBinary().ToString());
		var nextDay = new Title(false);
		nextDay.WaitForTheBoard();
		Assert.True(nextDay.scene.dairyBonusRoot.activeSelf);
		Assert.Equal(2 * bonus, GameData.GetGold());
		Assert.False(GameData.IsDailyFirstPlayEnd());
	}
}
