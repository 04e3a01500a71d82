// Tests of the save data (new save, gold and bonus, retry life, language, flags, character, skill levels) and the
// gems (draw, sell, equip, combine, their data, bought slots) through their PlayMaker actions on the real GameData
// and Gem, then the rules they rest on.
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test starts from SaveDataInit and reads results back through the PlayMaker actions.
/// Wherever a result is asserted, its output field starts at a value other than the expected one,
/// so an action that never writes its output fails the test.
/// </summary>
public class GemAndSaveActionsTests : EngineTest
{
	public GemAndSaveActionsTests()
	{
		// xUnit builds a new instance for each test, so this clears the variable before every test
		// and no value left in the process environment reaches them.
		Environment.SetEnvironmentVariable("SYSTEM_LANGUAGE", null);
	}

	// A restart: the gem cache and the prefs cache are dropped and read again from the save file.
	void Restart()
	{
		// Because both caches are dropped, assertions made after a restart check what was written
		// to the save, not objects still held in memory.
		Gem.Clean();
		EngineLoop.Reset();
	}

	static string Stamp(DateTime time)
	{
		// This is the same form the new-save test reads back with long.Parse and
		// DateTime.FromBinary, so a stamp written here is read the same way as the game's own
		// stamps.
		return time.ToBinary().ToString();
	}

	// The first seed whose first roll of Random.Range(0, 100) passes the test.
	static int SeedWhoseRoll(Func<int, bool> ok)
	{
		// Each try reseeds and draws once, which leaves the generator one roll past the seed, so
		// callers must call InitState again with the returned seed. The loop never returns if no
		// seed's roll passes.
		for (int seed = 0; ; seed++) {
			UnityEngine.Random.InitState(seed);
			if (ok(UnityEngine.Random.Range(0, 100)))
				return seed;
		}
	}

	// ---- one test per job

	[Fact]
	public void NewSaveHasNameLanguageStartingGemUuidAndTimers()
	{
		GameData.SaveDataInit();

		// The name is stored Base64-encoded, so it is decoded before its prefix is checked.
		Assert.StartsWith("NAME", Base64.FromBase64(ObscuredPrefs.GetString("name")));
		Assert.Equal(2, Run(new GetLangage { storeResult = 0 }).storeResult.Value);
		Assert.Equal(1, Run(new GetGemInventoryCount { storeResult = 0 }).storeResult.Value);
		// The starting gem (116) is equipped, without slots, its value drawn in its row's range.
		var gem = Assert.Single(Gem.GetEquipList());
		Google2u.GemItemDataRow row = Google2u.GemItemData.Instance.Rows[116];
		Assert.Equal(116, (int)gem[0]);
		Assert.Equal(0, Gem.GetGemDataSlotNum(0));
		// The row bounds are fractions scaled by 100 and rounded, so a row range of 1.1 to 1.2
		// allows stored values from 110 through 120.
		Assert.InRange((int)gem[1], Mathf.RoundToInt(row._TYPE_DATA_MIN * 100), Mathf.RoundToInt(row._TYPE_DATA_MAX * 100));
		Assert.True(Guid.TryParse(ObscuredPrefs.GetString("uuid"), out _));
		Assert.Equal("bronze", ObscuredPrefs.GetString("league"));
		// SaveDataInit stamps both timers, so each must fall within the minute before this check.
		foreach (string key in new[] { "retry_life_time", "bonus_get_time" })
			Assert.InRange(DateTime.FromBinary(long.Parse(ObscuredPrefs.GetString(key))), DateTime.Now.AddMinutes(-1), DateTime.Now);
	}

	[Fact]
	public void GoldIsReadAndTheBonusOpensItsMinutesAfterTheLastOne()
	{
		GameData.SaveDataInit();
		GameData.AddGold(25);

		Assert.Equal(25, Run(new GetGold { storeResult = 0 }).storeResult.Value);
		// A fresh save stamps the bonus at the current time, so the bonus is still closed here.
		Assert.False(Run(new CanBonusGet { storeResult = true }).storeResult.Value);

		// Row 4 of the bonus table holds the wait in minutes. Moving the stamp back by exactly
		// that many minutes makes the bonus due.
		int minutes = Google2u.BonusData.Instance.Rows[4]._BONUS_VALUE;
		ObscuredPrefs.SetString("bonus_get_time", Stamp(DateTime.Now.AddMinutes(-minutes)));
		Assert.True(Run(new CanBonusGet { storeResult = false }).storeResult.Value);
	}

	[Fact]
	public void RetryLifePanelShowsTheSpentGaugeAndTheTimeToTheNextLife()
	{
		GameData.SaveDataInit();
		int max = GameData.GetRetryLfeMax();
		GameData.AddRetryLife(-3);  // what a finished run spends (GameManager.updateResult)

		GameObject go = new GameObject("RetryLife");
		new GameObject("Icon").transform.SetParent(go.transform, false);
		GameObject panel = new GameObject("Panel");
		panel.transform.SetParent(go.transform, false);
		Text count = new GameObject("Count").AddComponent<Text>();
		count.transform.SetParent(panel.transform, false);
		GameObject timeRoot = new GameObject("Time");
		timeRoot.transform.SetParent(panel.transform, false);
		Text time = new GameObject("Text").AddComponent<Text>();
		time.transform.SetParent(timeRoot.transform, false);
		GameObject meterRoot = new GameObject("Meter");
		meterRoot.transform.SetParent(panel.transform, false);
		RectTransform meter = new GameObject("Bar", typeof(RectTransform)).GetComponent<RectTransform>();
		meter.transform.SetParent(meterRoot.transform, false);
		go.AddComponent<RetryLife>();
		// Forty frames give the RetryLife component time to run and fill in its texts and its
		// meter.
		EngineLoop.RunFrames(40);

		Assert.Equal((max - 3) + "/" + max, count.text);
		// The bar's x scale is the ratio of lives left. With a max of 5, for example, spending 3
		// gives 2/5 = 0.4, compared to three decimals.
		Assert.Equal((max - 3) / (float)max, meter.localScale.x, 3);
		Assert.StartsWith("29:", time.text);   // heal time 30 minutes, counted from the spend
	}

	[Fact]
	public void LanguageIsSetAndReadByItsCode()
	{
		GameData.SaveDataInit();

		Run(new SetLangage { code = 1 });
		// Code 1 maps to Japanese, and reading it back returns the same code.
		Assert.Equal(SystemLanguage.Japanese, GameData.GetLangueage());
		Assert.Equal(1, Run(new GetLangage { storeResult = 0 }).storeResult.Value);
	}

	[Fact]
	public void FlagsAreSavedAcrossARestart()
	{
		GameData.SaveDataInit();
		Run(new SetTutorialEndFlag { end_flag = true });
		Run(new SetShopTutorialState { state = 2 });
		Run(new SetForceStoryFlag { enable = true });
		Run(new SetExpertMode { isExpert = true });
		GameData.SetEnding(true);
		GameData.AddGameClearCount();
		GameData.AddGameClearCount();

		Restart();

		Assert.True(Run(new GetTutorialEndFlag { storeResult = false }).storeResult.Value);
		Assert.Equal(2, Run(new GetShopTutorialState { storeResult = 0 }).storeResult.Value);
		Assert.True(Run(new GetForceStoryFlag { storeResult = false }).storeResult.Value);
		Assert.True(Run(new IsExpertMode { storeResult = false }).storeResult.Value);
		Assert.True(Run(new GetEndingFlag { storeResult = false }).storeResult.Value);
		// Two calls to AddGameClearCount give a count of 2 after the restart.
		Assert.Equal(2, Run(new GetGameClearCount { storeResult = 0 }).storeResult.Value);
	}

	[Fact]
	public void CharaIdIsKeptAndPersonalityReadsWhatARunSaved()
	{
		GameData.SaveDataInit();
		Run(new SetCharaID { charaID = 3 });
		Assert.Equal(3, Run(new GetCharaID { storeResult = 0 }).storeResult.Value);
		// A character that has never been levelled reads as level 0.
		Assert.Equal(0, Run(new GetCharaLevel { charaID = 3, storeResult = -1 }).storeResult.Value);

		// What GameManager saves at the end of a run (src/GameManager.cs:970-972).
		NpcManager npc = new NpcManager();
		// The personalities the assertions expect (2, 5 and 1) are the last three entries of this
		// list.
		npc.Load(new List<int> { 0, -1, -1, 0, 2, 5, 1 }, "");
		ObscuredPrefs.SetInt("personality_moral", npc.GetPersonality(NpcManager.PersonalityType.MORAL));
		ObscuredPrefs.SetInt("personality_brave", npc.GetPersonality(NpcManager.PersonalityType.BRAVE));
		ObscuredPrefs.SetInt("personality_abnormal", npc.GetPersonality(NpcManager.PersonalityType.ABNORMAL));

		Assert.Equal(2, Run(new GetPersonalty { type = NpcManager.PersonalityType.MORAL, storeResult = 0 }).storeResult.Value);
		Assert.Equal(5, Run(new GetPersonalty { type = NpcManager.PersonalityType.BRAVE, storeResult = 0 }).storeResult.Value);
		Assert.Equal(1, Run(new GetPersonalty { type = NpcManager.PersonalityType.ABNORMAL, storeResult = 0 }).storeResult.Value);
	}

	[Fact]
	public void SkillLevelIsRaisedSavedAndDrawnOnTheButtonMeter()
	{
		GameData.SaveDataInit();
		// The skill-up button: child 2 holds the bar as its child 0. AddSkillLv takes GameManager.Instance,
		// whose Awake needs the Main scene and logs its failure; the meter does not need it.
		GameObject button = new GameObject("SkillUpButton");
		for (int i = 0; i < 3; i++)
			new GameObject("Child" + i).transform.SetParent(button.transform, false);
		RectTransform bar = new GameObject("Bar", typeof(RectTransform)).GetComponent<RectTransform>();
		bar.transform.SetParent(button.transform.GetChild(2), false);

		Run(new AddSkillLv { type = AddSkillLv.Type.HEAL }, button);
		Run(new AddSkillLv { type = AddSkillLv.Type.HEAL }, button);
		// The bar widens by 16 for each level, so two levels give a width of 32.
		Assert.Equal(2 * 16f, bar.sizeDelta.x);
		Restart();

		Assert.Equal(2, Run(new GetSkillLv { type = GetSkillLv.Type.HEAL, storeResult = 0 }).storeResult.Value);
		Assert.Equal(0, Run(new GetSkillLv { type = GetSkillLv.Type.ATK, storeResult = -1 }).storeResult.Value);
		Assert.Equal(11, Run(new GetSkillLvMax { storeResult = 0 }).storeResult.Value);
	}

	[Fact]
	public void GachaWithEnoughGoldBuysADrawnGemThatIsSaved()
	{
		GameData.SaveDataInit();
		GameData.AddGold(12);

		// The 12 gold covers the 10-gold draw price checked in the gem-table test, leaving 2. The
		// new gem lands at index 1, behind the starting gem.
		GachaGem gacha = Run(new GachaGem { storeResult = false, outInventoryID = -1 });

		Assert.True(gacha.storeResult.Value);
		Assert.Equal(1, gacha.outInventoryID.Value);
		Assert.Equal(2, GameData.GetGold());
		Restart();
		Assert.Equal(2, Gem.Count());
		// The new gem's NEW state is saved, so it survives the restart.
		Assert.Equal(Gem.State.NEW, Gem.GetGemDataState(1));
	}

	[Fact]
	public void SoldGemGivesItsPriceAndStaysGoneAfterARestart()
	{
		GameData.SaveDataInit();
		// In these tests each entry reads as: item ID, slot count, equipped flag (1 on the
		// starting gem), a two-number array, then the enhance values filling the slots.
		SaveInventory("[[116,0,1,[3,110],[]],[1,2,0,[1,120],[3]],[6,1,0,[1,60],[]]]");
		// The shop lists the gems first (Sell itself does not load them).
		Assert.Equal(3, Run(new GetGemInventoryCount { storeResult = 0 }).storeResult.Value);

		Run(new SellGem { inventoryID = 1 });
		Restart();

		// Selling the gem at index 1 raises gold from 0 to 1, and the later gems shift down one
		// place: 116 stays at index 0 and 6 moves to index 1.
		Assert.Equal(1, GameData.GetGold());
		Assert.Equal(2, Run(new GetGemInventoryCount { storeResult = 0 }).storeResult.Value);
		Assert.Equal(116, Gem.GetGemDataItemID(0));
		Assert.Equal(6, Gem.GetGemDataItemID(1));
	}

	[Fact]
	public void EquipMovesTheGemFirstAndUnequipFreesIt()
	{
		GameData.SaveDataInit();
		SaveInventory("[[1,2,0,[1,120],[3]],[6,1,0,[1,60],[]],[11,0,0,[2,90],[]]]");
		// The shop lists the gems first (SetGemState itself does not load them).
		Assert.Equal(3, Run(new GetGemInventoryCount { storeResult = 0 }).storeResult.Value);

		// Equipping index 2 (item 11) moves that gem to index 0. That is the index IsEquipGem and
		// the item check read after the restart.
		Run(new EquipGem { inventoryID = 2, isEquip = true, storeResult = false });
		Restart();

		Assert.True(Run(new IsEquipGem { inventoryID = 0, storeResult = false }).storeResult.Value);
		Assert.Equal(11, Gem.GetGemDataItemID(0));
		Assert.Equal(1, Run(new GetGemEquipedCount { storeResult = 0 }).storeResult.Value);

		// The unequip is checked without a restart, straight from the in-memory state.
		Run(new EquipGem { inventoryID = 0, isEquip = false, storeResult = false });
		Assert.False(Run(new IsEquipGem { inventoryID = 0, storeResult = true }).storeResult.Value);
		Assert.Equal(0, Run(new GetGemEquipedCount { storeResult = -1 }).storeResult.Value);
	}

	[Fact]
	public void SuccessfulCombineMovesTheChildEnhanceToTheBaseForGood()
	{
		GameData.SaveDataInit();
		// Child first (rare 2), base after it (rare 1): rate 0.9 * 2 * 0.8 clamps to 1.
		SaveInventory("[[2,1,0,[1,160],[5]],[1,2,0,[1,120],[3]]]");

		Assert.True(Run(new CanConbineBase { inventoryID = 1, storeResult = false }).storeResult.Value);
		Assert.True(Run(new CanConbineChild { inventoryID = 0, storeResult = false }).storeResult.Value);
		Assert.Equal(1f, Run(new GetConbineRate { baseInventoryID = 1, childInventoryID = 0, storeResult = 0f }).storeResult.Value);
		// The result 0 is the index the base holds once the child ahead of it is removed.
		Assert.Equal(0, Run(new ConbineGem { baseID = 1, childID = 0, storeResult = -2 }).storeResult.Value);
		Restart();

		Assert.Equal(1, Gem.Count());
		Assert.Equal(1, Gem.GetGemDataItemID(0));
		Assert.Equal(3, Run(new GetGemEnhance { inventoryID = 0, slotID = 0, storeResult = -1 }).storeResult.Value);
		// The base keeps its own enhance 3 in slot 0, and the child's 5 fills the base's free slot
		// 1.
		Assert.Equal(5, Run(new GetGemEnhance { inventoryID = 0, slotID = 1, storeResult = -1 }).storeResult.Value);
	}

	[Fact]
	public void FailedCombineLosesTheChildForGood()
	{
		GameData.SaveDataInit();
		// Base rare 5, child rare 1: rate 0.9 * 0.8^5 = 0.29, so a roll of 29 or more fails.
		SaveInventory("[[5,2,0,[1,320],[]],[6,1,0,[1,60],[4]]]");
		// 0.9 × 0.8^5 = 0.9 × 0.32768 ≈ 0.295, which floors to 29 once multiplied by 100.
		float rate = Run(new GetConbineRate { baseInventoryID = 0, childInventoryID = 1, storeResult = 0f }).storeResult.Value;
		Assert.Equal(29, Mathf.FloorToInt(rate * 100f));
		// SeedWhoseRoll leaves the generator advanced, so it is reseeded here. The next Range(0,
		// 100) draw then repeats the checked roll, which is at least 29.
		UnityEngine.Random.InitState(SeedWhoseRoll(roll => roll >= 29));

		Assert.Equal(-1, Run(new ConbineGem { baseID = 0, childID = 1, storeResult = -2 }).storeResult.Value);
		Restart();

		Assert.Equal(1, Gem.Count());
		// The base (item 5) is kept with its empty enhance list, while the child and its enhance 4
		// are gone.
		Assert.Equal(5, Gem.GetGemDataItemID(0));
		Assert.Equal(0, Gem.GetGemDataEnhanceCount(0));
	}

	[Fact]
	public void GemTableEnhanceSlotsCountsAndLimitsAreReported()
	{
		GameData.SaveDataInit();
		SaveInventory("[[1,2,1,[1,120],[3]],[6,1,0,[1,60],[]]]");

		// These prices match the gold spent in the other tests: 10 for a draw and 60 for an equip
		// slot.
		Assert.Equal(10, Run(new GetGemData { type = GetGemData.Type.BUY_PRICE, storeResult = 0 }).storeResult.Value);
		Assert.Equal(60, Run(new GetGemData { type = GetGemData.Type.EQUIP_BUY_PRICE, storeResult = 0 }).storeResult.Value);
		Assert.Equal(3, Run(new GetGemEnhance { inventoryID = 0, slotID = 0, storeResult = -1 }).storeResult.Value);
		// A slot that holds no enhance reads 0.
		Assert.Equal(0, Run(new GetGemEnhance { inventoryID = 0, slotID = 1, storeResult = -1 }).storeResult.Value);
		Assert.Equal(2, Run(new GetGemInventoryCount { storeResult = 0 }).storeResult.Value);
		Assert.Equal(3, Run(new GetGemEquipLimit { storeResult = 0 }).storeResult.Value);
		Assert.Equal(30, Run(new GetGemInventoryLimit { storeResult = 0 }).storeResult.Value);
		// The remaining purchases set the caps: 3 + 2 = 5 equip slots and 30 + 50 = 80 inventory
		// slots.
		Assert.Equal(2, Run(new GetGemEquipLimitAddRest { storeResult = 0 }).storeResult.Value);
		Assert.Equal(50, Run(new GetGemInventoryLimitAddRest { storeResult = 0 }).storeResult.Value);
	}

	[Fact]
	public void SlotsAreBoughtWithGoldAndRefusedWithout()
	{
		GameData.SaveDataInit();
		// 65 gold is exactly 60 for an equip slot plus 5 for an inventory slot, so the two second
		// purchases below face 0 gold.
		GameData.AddGold(65);

		Assert.True(Run(new BuyGemEquipLimit { storeResult = false }).storeResult.Value);
		Assert.True(Run(new BuyGemInventoryLimit { storeResult = false }).storeResult.Value);
		Assert.False(Run(new BuyGemEquipLimit { storeResult = true }).storeResult.Value);
		Assert.False(Run(new BuyGemInventoryLimit { storeResult = true }).storeResult.Value);
		Restart();

		Assert.Equal(0, GameData.GetGold());
		// The equip limit rises from 3 to 4 and its remaining purchases drop from 2 to 1. The
		// inventory limit rises by 5, from 30 to 35.
		Assert.Equal(4, Run(new GetGemEquipLimit { storeResult = 0 }).storeResult.Value);
		Assert.Equal(35, Run(new GetGemInventoryLimit { storeResult = 0 }).storeResult.Value);
		Assert.Equal(1, Run(new GetGemEquipLimitAddRest { storeResult = 0 }).storeResult.Value);
	}

	// ---- rules and error paths

	[Fact]
	public void GachaWithoutEnoughGoldChangesNothing()
	{
		GameData.SaveDataInit();
		GameData.AddGold(9);
		// The stored inventory string is kept so the refusal can be checked byte for byte.
		string before = ObscuredPrefs.GetString("inventory");

		GachaGem gacha = Run(new GachaGem { storeResult = true, outInventoryID = -1 });

		Assert.False(gacha.storeResult.Value);
		Assert.Equal(-1, gacha.outInventoryID.Value);
		// On a refused draw, no FSM event is sent either.
		Assert.Empty(FsmOwner().GetComponent<PlayMakerFSM>().SentEvents);
		Assert.Equal(9, GameData.GetGold());
		Assert.Equal(before, ObscuredPrefs.GetString("inventory"));
		// Only the starting gem remains.
		Assert.Equal(1, Gem.Count());
	}

	[Fact]
	public void ReinitKeepsTheUuidOfTheDevice()
	{
		GameData.SaveDataInit();
		string uuid = ObscuredPrefs.GetString("uuid");

		// A second SaveDataInit rebuilds the save but keeps the stored uuid.
		GameData.SaveDataInit();

		Assert.Equal(uuid, ObscuredPrefs.GetString("uuid"));
	}

	[Fact]
	public void UnmappedLanguageCodeIsSavedAsUnknownAndReadAsZero()
	{
		GameData.SaveDataInit();

		// Code 99 has no language mapped to it, so it is stored as Unknown and reads back as 0.
		Run(new SetLangage { code = 99 });

		Assert.Equal(SystemLanguage.Unknown, GameData.GetLangueage());
		Assert.Equal(0, Run(new GetLangage { storeResult = -1 }).storeResult.Value);
	}

	[Fact]
	public void SkillLevelStopsOneBelowTheReportedMax()
	{
		GameData.SaveDataInit();
		GameObject button = new GameObject("SkillUpButton");
		for (int i = 0; i < 3; i++)
			new GameObject("Child" + i).transform.SetParent(button.transform, false);
		// AddSkillLv needs the same button tree as in the skill-level test: the bar under child 2.
		new GameObject("Bar", typeof(RectTransform)).transform.SetParent(button.transform.GetChild(2), false);
		int max = Run(new GetSkillLvMax { storeResult = 0 }).storeResult.Value;

		// Pressing two more times than the max tries to go past the limit.
		for (int i = 0; i < max + 2; i++)
			Run(new AddSkillLv { type = AddSkillLv.Type.DEF }, button);

		// With the max of 11 shown earlier, the level stops at 10.
		Assert.Equal(max - 1, Run(new GetSkillLv { type = GetSkillLv.Type.DEF, storeResult = 0 }).storeResult.Value);
	}

	[Fact]
	public void GemsWithoutAFreeSlotCannotCombineAndTheChildIsKept()
	{
		GameData.SaveDataInit();
		// The starting gem has no slots; gem 1 has its one slot filled.
		SaveInventory("[[116,0,1,[3,110],[]],[1,1,0,[1,120],[3]],[2,1,0,[1,160],[5]]]");

		Assert.False(Run(new CanConbineBase { inventoryID = 0, storeResult = true }).storeResult.Value);
		// The starting gem is refused as a child as well as a base.
		Assert.False(Run(new CanConbineChild { inventoryID = 0, storeResult = true }).storeResult.Value);
		Assert.False(Run(new CanConbineBase { inventoryID = 1, storeResult = true }).storeResult.Value);
		// The refused combine returns -1, the same value as a failed roll. Unlike a failed roll,
		// though, both gems survive, gem 1 still holds its single enhance, and the count stays at
		// 3.
		Assert.Equal(-1, Run(new ConbineGem { baseID = 1, childID = 2, storeResult = -2 }).storeResult.Value);
		Assert.Equal(3, Gem.Count());
		Assert.Equal(1, Gem.GetGemDataEnhanceCount(1));
	}

	[Fact]
	public void InventorySlotPurchaseStopsAtTheCap()
	{
		GameData.SaveDataInit();
		GameData.AddGold(5);
		// A limit of 78 sits within 5 of the cap of 80.
		ObscuredPrefs.SetInt("gem_inventory_limit", 78);

		// The purchase still succeeds, but 78 + 5 = 83 is held to 80, which leaves no purchases
		// remaining.
		Assert.True(Run(new BuyGemInventoryLimit { storeResult = false }).storeResult.Value);

		Assert.Equal(30 + 50, Run(new GetGemInventoryLimit { storeResult = 0 }).storeResult.Value);
		Assert.Equal(0, Run(new GetGemInventoryLimitAddRest { storeResult = -1 }).storeResult.Value);
	}
}
