// Tests of the project's own classes written from their callers: FadeManager, AdManager, SE_ID, ItemControllerLimited.
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ProjectClassesTests : EngineTest
{
	// A list row that keeps the id it was last given.
	public class RowItem : UIBehaviour, IItem
	{
		/// <summary>
		/// Starts at -1 so that a row the list never fed can be told apart from one given id 0.
		/// </summary>
		public int id = -1;
		public void UpdateItem(int id) { this.id = id; }
	}

	[Fact]
	public void StartFadesToTitleAndKeepsTheGlobalObjects()
	{
		float alphaAtLoad = -1;
		// The hook reads the fade's alpha at the moment a scene loads, so the test can check that
		// the switch to Title happened while the screen was fully covered. The -1 start makes the
		// later assertion fail if no load happened.
		EngineLoop.SceneLoaded = name => alphaAtLoad = SingletonMonoBehaviour<FadeManager>.Instance.fadeColor.a;
		try {
			GameObject start = new GameObject("Start");
			start.AddComponent<SceneStart>();
			FadeManager fade = SingletonMonoBehaviour<FadeManager>.Instance;
			Assert.True(fade.isFading);

			// Steps up to 600 frames until Title is loaded and the fade-in is over; false means it
			// timed out.
			Assert.True(EngineLoop.RunUntil(() => Application.loadedLevelName == "Title" && !fade.isFading, 600));

			Assert.Equal(1f, alphaAtLoad);
			Assert.Equal(0f, fade.fadeColor.a);
			// Unity's == reports destroyed objects as null, so this checks that Start went with
			// its scene while the fade manager survived the load.
			Assert.True(start == null);
			Assert.True(fade != null);
			Assert.True(SingletonMonoBehaviour<GlobalManager>.Instance.adManager != null);
		} finally {
			// Cleared in finally so that a failed assertion cannot leave the hook set for later
			// tests.
			EngineLoop.SceneLoaded = null;
		}
	}

	[Fact]
	public void TableSoundIdPlaysTheClipOfThatName()
	{
		GameObject go = new GameObject("Audio");
		go.SetActive(false);
		AudioManager audio = go.AddComponent<AudioManager>();
		audio.SEList = new[] { "attack_enemy_boss", "attack_enemy_ghost", "death_enemy_ghost" }
			.Select(n => Resources.Load<AudioClip>(n)).ToList();
		// AudioManager wakes only on activation, after SEList already holds the loaded clips.
		go.SetActive(true);

		// Boss row 1 is the ghost: attack 47, death 51.
		Google2u.EnemyBossDataRow row = Google2u.EnemyBossData.Instance.Rows[1];
		// The table's numeric sound id is cast straight to SE_ID, and the clip played must be the
		// one of that name.
		AudioSource source = SingletonMonoBehaviour<AudioManager>.Instance.PlaySE((SE_ID)row._ATTACK_SE_ID);

		Assert.True(source.isPlaying);
		Assert.Equal("attack_enemy_ghost", source.clip.name);
	}

	[Fact]
	public void RewardVideoWithNoFillStillAnswersTheCallback()
	{
		AdManager ads = SingletonMonoBehaviour<GlobalManager>.Instance.adManager;
		// An empty life count, so the title's ad refill has lives to restore.
		ObscuredPrefs.SetInt("retry_life", 0);
		GameObject go = new GameObject("Title");
		go.SetActive(false);
		SceneTitle title = go.AddComponent<SceneTitle>();
		title.fsmEventMessage = go.AddComponent<PlayMakerFSM>();

		title.PushRetryLifeHealByAD();

		Assert.False(ads.CanRewardMovie());
		Assert.Contains("ENERGY_ADD_EVENT", title.fsmEventMessage.SentEvents);
		Assert.Equal(GameData.GetRetryLfeMax(), GameData.GetRetryLife());
		AdManager.MovieShowResult? result = null;
		// The result is read right after the call, so the Failed answer must come back
		// synchronously.
		ads.ShowRewardMovie(r => result = r);
		Assert.Equal(AdManager.MovieShowResult.Failed, result);
	}

	[Fact]
	public void RewardVideoClosedAnswersOnce_BootedIntoMainToo()
	{
		ObscuredPrefs.SetString("break", "{}");
		Assert.Equal("Main", Host.Boot());
		AdManager ads = SingletonMonoBehaviour<GlobalManager>.Instance.adManager;
		var results = new List<AdManager.MovieShowResult>();
		RewardBasedVideoAd.Instance.filledByTest = true;
		try {
			ads.ShowRewardMovie(results.Add);
			RewardBasedVideoAd.Instance.CloseByTest(true);
			Assert.Equal(new[] { AdManager.MovieShowResult.Finished }, results);

			// Two visits of Title, then a video closed early.
			ads.Setup();
			// After two Setup calls the early close still adds a single Skipped, so repeated setup
			// must not answer one video twice.
			ads.Setup();
			ads.ShowRewardMovie(results.Add);
			RewardBasedVideoAd.Instance.CloseByTest(false);
			Assert.Equal(new[] { AdManager.MovieShowResult.Finished, AdManager.MovieShowResult.Skipped }, results);
		}
		finally {
			RewardBasedVideoAd.Instance.filledByTest = false;
		}
	}

	[Fact]
	public void LimitedListShowsOnlyMaxRows()
	{
		for (int i = 0; i < 4; i++)
			Gem.Generate(1);
		GameObject scroll = new GameObject("Scroll", typeof(RectTransform));
		scroll.AddComponent<ScrollRect>();
		GameObject content = new GameObject("Content", typeof(RectTransform));
		content.transform.SetParent(scroll.transform, false);
		GameObject row = new GameObject("Row", typeof(RectTransform));
		row.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 40);
		row.AddComponent<RowItem>();
		row.transform.SetParent(content.transform, false);
		content.AddComponent<ItemControllerLimited>();
		content.AddComponent<GemItemFillter>();
		// One frame lets the list components start before the action runs.
		EngineLoop.Step();

		Assert.True(ActionRunner.Run(new UpdateInfiniteListLimited { gameObject = new FsmOwnerDefault() }, content));

		// The template row named "Row" is left out; only the rows built from it are counted.
		RowItem[] rows = content.GetComponentsInChildren<RowItem>(true).Where(r => r.name != "Row").ToArray();
		Assert.Equal(9, rows.Length);
		Assert.Equal(new[] { 0, 1, 2, 3 }, rows.Where(r => r.gameObject.activeSelf).Select(r => r.id));
		// The content height covers just the four shown rows at 40 each, not every row built.
		Assert.Equal(4 * 40f, content.GetComponent<RectTransform>().sizeDelta.y);
	}
}
