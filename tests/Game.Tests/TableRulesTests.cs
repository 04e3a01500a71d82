// Rules the data tables decide, checked through GameData and Gem: the language picks the text
// column, a new save equips the starting gem, the gem draw only gives drawable gems.
using System.Linq;
using Google2u;
using UnityEngine;
using Xunit;

public class TableRulesTests : EngineTest
{
	[Fact]
	public void GetMessageReadsTheColumnOfTheSavedLanguage()
	{
		GameData.SetLanguage(SystemLanguage.Japanese);
		Assert.Equal(TextList.Instance.Rows[145]._TEXT_JP, GameData.GetMessage(145));
		GameData.SetLanguage(SystemLanguage.French);
		Assert.Equal(TextList.Instance.Rows[145]._TEXT_US, GameData.GetMessage(145));
		// The rate dialog, the league names and the ending names all have a text.
		foreach (int id in new[] { 120, 121, 122, 123, 124, 145, 146, 147, 148, 149, 306, 307 })
			Assert.NotEqual(string.Empty, GameData.GetMessage(id));
	}

	[Fact]
	public void NewSaveEquipsTheStartingGem()
	{
		GameData.SaveDataInit();

		var equip = Gem.GetEquipList();
		Assert.Single(equip);
		Assert.Equal(116, (int)equip[0][0]);
		Assert.Equal(0, Gem.GetGemDataSlotNum(0));
		GemItemDataRow row = GemItemData.Instance.Rows[116];
		int value = (int)equip[0][1];
		Assert.InRange(value, Mathf.RoundToInt(row._TYPE_DATA_MIN * 100), Mathf.RoundToInt(row._TYPE_DATA_MAX * 100));
	}

	[Fact]
	public void GemDrawGivesOnlyGemsWithAWeight()
	{
		UnityEngine.Random.InitState(7);
		for (int i = 0; i < 200; i++)
			Gem.Generate();

		for (int i = 0; i < 200; i++) {
			int id = Gem.GetGemDataItemID(i);
			Assert.InRange(id, 1, 115);
			Assert.True(GemItemData.Instance.Rows[id]._RATE > 0);
		}
	}

	[Fact]
	public void CombineChanceIsAboveZeroForEveryRarity()
	{
		// One gem of each rarity 1..5 (the first five heal gems).
		for (int id = 1; id <= 5; id++)
			Gem.Generate(id);

		for (int b = 0; b < 5; b++)
			for (int c = 0; c < 5; c++)
				if (b != c)
					Assert.InRange(Gem.GetConbineRate(b, c), 0.01f, 1f);
	}
}
