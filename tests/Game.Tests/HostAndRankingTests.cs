// Tests of the start through the host's boot, and of the ranking upload, download and own rank through
// GlobalManager.SendRankingCoroutine and the ranking actions against the ranking server's stand-in.
using System;
using System.Collections;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

public class HostAndRankingTests : EngineTest
{
	[Fact]
	public void Boot_NewPlayer_EndsInTitleWithGlobalAndFadeManagerAlive()
	{
		Assert.Equal("Title", Host.Boot());
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<GlobalManager>());
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<FadeManager>());
		Assert.Null(UnityEngine.Object.FindObjectOfType<SceneStart>());
	}

	[Fact]
	public void Boot_SaveHoldsBreak_EndsInMain()
	{
		ObscuredPrefs.SetString("break", "{}");
		Assert.Equal("Main", Host.Boot());
	}

	[Fact]
	public void Ranking_TwoPlayersUpload_DownloadSortedWithOwnRankSaved()
	{
		using (RankingServer server = StartServer())
		{
			// Title's name change, pressed as a player would, saves the typed name and uploads both records.
			Host.Boot();
			Player("bob", "Bob", 50, 900);
			Host.AddComponent("+SceneTitle", "inputField=+InputField", "dairyBonusRoot=+Image");
			Host.Press("SceneTitle.PushNameChangeOK", "inputField.text=Rob");
			Player("amy", "Amy", 70, 400);
			Host.Press("SceneTitle.PushNameChangeOK", "inputField.text=Amy");
			// Cancel puts the saved name back in the field.
			Host.Press("SceneTitle.PushNameChangeNG", "inputField.text=Typo");
			Assert.Equal("Amy", UnityEngine.Object.FindObjectOfType<SceneTitle>().inputField.text);

			var owner = new GameObject("Fsm");
			Assert.True(ActionRunner.Run(new DownloadRankingHigh { leagueID = 2 }, owner));
			IList board = Ranking("GetCache", "HIGH", "gold");
			Assert.Equal(new[] { "Bob", "Amy" }, board.Cast<IDictionary>().Select(r => (string)r["name"]));
			Assert.Equal(new[] { 1, 2 }, board.Cast<IDictionary>().Select(r => (int)r["rank"]));
			var rank = new GetRankingRankHigh { storeResult = new FsmInt() };
			var league = new GetLeagueID { storeResult = new FsmInt() };
			ActionRunner.Run(rank, owner);
			ActionRunner.Run(league, owner);
			Assert.Equal(2, rank.storeResult.Value);
			Assert.Equal(2, league.storeResult.Value);

			// The total board holds the typed names, sorted by the running total: Amy leads there.
			IList total = Ranking("CoDownloadRanking", "TOTAL", "master");
			Assert.Equal(new[] { "Amy", "Rob" }, total.Cast<IDictionary>().Select(r => (string)r["name"]));
			Assert.Equal(1, ObscuredPrefs.GetInt("total_rank"));

			ActionRunner.Run(new InitPlayerWindow { gameObject = new FsmOwnerDefault() }, owner);
			Assert.Equal(ObscuredPrefs.GetString("ranking_data_high"), ObscuredPrefs.GetString("view_data"));
			Assert.Equal(-1, ObscuredPrefs.GetInt("view_rank"));
		}
	}

	[Fact]
	public void SendRanking_NoHighScoreRecord_UploadsTotalOnly()
	{
		using (RankingServer server = StartServer())
		{
			Host.Boot();
			Player("cal", "Cal", 30, 0);
			ObscuredPrefs.DeleteKey("ranking_data_high");
			Assert.Null(SendRanking());
			Assert.Single(Ranking("CoDownloadRanking", "TOTAL", "master"));
			Assert.Empty(Ranking("CoDownloadRanking", "HIGH", "gold"));
		}
	}

	// The saved profile of one player in the gold league, the high-score record as GameManager stores it.
	static void Player(string uuid, string name, int total, int high)
	{
		ObscuredPrefs.SetString("uuid", uuid);
		ObscuredPrefs.SetString("name", Base64.ToBase64(name));
		ObscuredPrefs.SetInt("total_score", total);
		ObscuredPrefs.SetString("league", "gold");
		ObscuredPrefs.SetString("ranking_data_high", "{\"cid\":\"" + uuid + "\",\"name\":\"" + name + "\",\"score\":" + high
			+ ",\"lang\":2,\"lv\":3,\"rank\":0,\"equip_gems\":\"\",\"status\":[3,10,10,5,5,5,20],\"ranks\":[0,1,2,3,4],"
			+ "\"equips\":[1,2,3,4],\"personalities\":[0,1,2]}");
	}

	// Runs GlobalManager.SendRankingCoroutine to its end; its last value is the high-score reply (or null).
	static object SendRanking()
	{
		IEnumerator routine = GlobalManager.Instance.SendRankingCoroutine();
		RunToEnd(GlobalManager.Instance, routine);
		return routine.Current;
	}

	// Ranking is internal to the game's assembly, so its download (run to its end) and cache are reached by
	// name; both give the node and league's list.
	static IList Ranking(string method, string node, string league)
	{
		Type ranking = typeof(GlobalManager).Assembly.GetType("Ranking");
		var instance = (MonoBehaviour)ranking.BaseType.GetProperty("Instance").GetValue(null);
		object type = Enum.Parse(ranking.GetNestedType("NodeType"), node);
		object result = ranking.GetMethod(method).Invoke(instance, new[] { type, league });
		if (result is IEnumerator routine) {
			RunToEnd(instance, routine);
			result = routine.Current;
		}
		return (IList)result;
	}
}
