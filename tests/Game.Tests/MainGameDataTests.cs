// Tests of the rules that MainGameData decides: lives to start a run, their refill over time and the
// gold cap.
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;
using Xunit;

public class MainGameDataTests : EngineTest
{
	static MainGameDataRow Row(GameData.DATA_ID id)
	{
		return MainGameData.Instance.Rows[(int)id];
	}

	[Fact]
	public void NewSaveHasEnoughLivesToStartARun()
	{
		int need = Row(GameData.DATA_ID.INT_RETRY_NEED_LIFE)._DATA_VALUE_INT;

		Assert.Equal(GameData.GetRetryLfeMax(), GameData.GetRetryLife());
		Assert.True(need >= 1);
		Assert.True(GameData.GetRetryLife() >= need);
		// Off mobile the base maximum is raised by the PC factor: 5 x 2.0.
		Assert.Equal(10, GameData.GetRetryLfeMax());
	}

	[Fact]
	public void SpentLivesRefillOnePerHealInterval()
	{
		float heal = Row(GameData.DATA_ID.FLOAT_RETRY_HEAL_TIME)._DATA_VALUE_FLOAT;
		GameData.AddRetryLife(-GameData.GetRetryLfeMax());
		Assert.Equal(0, GameData.GetRetryLife());

		string spot = DateTime.Now.AddMinutes(-(2 * heal + 5)).ToBinary().ToString();
		ObscuredPrefs.SetString("retry_life_time", spot);

		Assert.Equal("0:00", GameData.UpdateRetryLife());
		Assert.Equal(2, GameData.GetRetryLife());
		// The stamp restarts at the refill, so the next life is a whole interval away.
		Assert.NotEqual("0:00", GameData.UpdateRetryLife());
		Assert.Equal(2, GameData.GetRetryLife());
	}

	[Fact]
	public void GoldStopsAtTheGoldMax()
	{
		int max = Row(GameData.DATA_ID.INT_GOLD_MAX)._DATA_VALUE_INT;

		GameData.AddGold(max + 100);

		Assert.Equal(max, GameData.GetGold());
	}
}
