// Rules the data tables decide, checked through Gem: the gem draw only gives drawable gems and any two
// rarities can be combined.
using Google2u;
using Xunit;

public class TableRulesTests : EngineTest
{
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
