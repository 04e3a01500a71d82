// Tests of the rules that MainGameData and MissionData decide: lives to start a run, their refill over
// time, the gold cap, and the result missions with their rewards.
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;
using UnityEngine;
using UnityEngine.UI;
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

	static Transform AddChild(Transform parent, string name)
	{
		Transform child = new GameObject(name).transform;
		child.SetParent(parent, false);
		return child;
	}

	static void AddText(Transform parent, string name)
	{
		AddChild(parent, name).gameObject.AddComponent<Text>();
	}

	// A result mission button: name, mission and reward texts, then the icon.
	static Transform MissionButton(Transform root, string name)
	{
		Transform button = AddChild(root, name);
		AddText(button, "Name");
		AddText(button, "Mission");
		AddText(button, "Reward");
		AddChild(button, "Icon").gameObject.AddComponent<Image>();
		return button;
	}

	[Fact]
	public void FirstClearOffersTheFirstClearMissionAndPaysItsGold()
	{
		UnityEngine.Random.InitState(1);
		GameData.AddGameClearCount();
		Transform root = new GameObject("Mission_Root").transform;
		Transform first = MissionButton(root, "Button0");
		MissionButton(root, "Button1");
		MissionButton(root, "Button2");
		Transform content = new GameObject("MissionContent_Window").transform;
		AddText(AddChild(content, "MissionContent_Plate"), "Reward_Text");
		Transform reward = new GameObject("MissionReward_Root").transform;
		AddText(AddChild(reward, "Reward_Bg"), "Reward_Text");
		reward.gameObject.SetActive(false);
		ResultManager result = new ResultManager();

		result.FlashMission(root, content, reward, 1, true);

		TextListMissionRow text = TextListMission.Instance.Rows[39];
		Assert.Equal(text._TEXT_MISSION_US, first.GetChild(1).GetComponent<Text>().text);
		Assert.Equal(0, GameData.GetGold());

		result.PushMissionButton(0);

		Assert.Equal(50, GameData.GetGold());
		Assert.True(reward.gameObject.activeSelf);
		Assert.False(first.gameObject.activeSelf);
	}
}
