// Tests of NpcManager: the NPC meeting, its run save and the personality text.
using System;
using System.Collections.Generic;
using Google2u;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NpcManagerTests : EngineTest
{
	static Text AddText(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		return go.AddComponent<Text>();
	}

	// A manager whose drawn NPC is `id`, as a resumed run holds it.
	static NpcManager WithDrawnNpc(int id)
	{
		NpcManager npc = new NpcManager();
		npc.Load(new List<int> { id, -1, -1, 0, 0, 0, 0 }, "");
		npc.LotNpcType(true);
		return npc;
	}

	[Fact]
	public void MeetingShowsTheNpcAndAChoiceGivesItsRowsRewardAndPersonality()
	{
		// Npc_Window and NpcResult_Root as GameManager.Awake finds and hides them.
		GameObject window = new GameObject("Npc_Window");
		Text eventText = AddText(window.transform, "Event_Text");
		Text commentText = AddText(window.transform, "Comment_Text");
		GameObject btnRoot = new GameObject("Btn_Root");
		btnRoot.transform.SetParent(window.transform, false);
		var buttons = new List<Text>();
		for (int i = 0; i < 3; i++) {
			GameObject button = new GameObject("Button" + i);
			button.transform.SetParent(btnRoot.transform, false);
			buttons.Add(AddText(button.transform, "Text"));
		}
		window.SetActive(false);
		PlayMakerFSM fsmResult = new GameObject("NpcResult_Root").AddComponent<PlayMakerFSM>();
		fsmResult.gameObject.SetActive(false);

		const int id = 1;
		NpcDataRow row = NpcData.Instance.Rows[id];
		NpcText_ENGRow texts = NpcText_ENG.Instance.Rows[id];
		NpcManager npc = WithDrawnNpc(id);
		Assert.Equal(row._MODEL_ID, npc.GetNpcModelID());

		npc.SetupNpcWindow(window.transform);
		Assert.True(window.activeSelf);
		Assert.Equal(texts._EVENT_TEXT, eventText.text);
		Assert.Equal(texts._COMMENT_TEXT, commentText.text);
		Assert.Equal(new[] { texts._BTN1_TEXT, texts._BTN2_TEXT, texts._BTN3_TEXT }, buttons.ConvertAll(t => t.text).ToArray());

		int value;
		string text;
		NpcManager.ActionResult result = npc.SelectAction(1, fsmResult, out value, out text);

		Assert.Equal((NpcManager.ActionResult)row._REWARD_TYPE1, result);
		Assert.Equal(NpcManager.ActionResult.HEAL_HP, result);
		Assert.False(window.activeSelf);
		Assert.True(fsmResult.gameObject.activeSelf);
		string sent = Assert.Single(fsmResult.SentEvents);
		int outcome = Array.IndexOf(new[] { "GREAT_SUCCESS_EVENT", "SUCCESS_EVENT", "FAILED_EVENT" }, sent);
		Assert.Equal(new[] { row._GREAT_SUCCESS_VALUE1, row._SUCCESS_VALUE1, row._FAILED_VALUE1 }[outcome], value);
		Assert.Equal(new[] { texts._COMMENT_RESULT1_TEXT, texts._COMMENT_RESULT_SUCCESS_1_TEXT, texts._COMMENT_RESULT_FAILD_1_TEXT }[outcome], text);
		Assert.Equal(row._PERSONALITY_VALUE1, npc.GetPersonality((NpcManager.PersonalityType)row._PERSONALITY_TYPE1));
		Assert.Equal(1, npc.GetCount());
	}

	[Fact]
	public void SaveRoundTripKeepsTheDrawnNpcTheCountPersonalityAndEpisode()
	{
		// Meets the old mage (17, choice 1 keeps the episode), then draws the next NPC.
		GameObject window = new GameObject("Npc_Window");
		AddText(window.transform, "Event_Text");
		AddText(window.transform, "Comment_Text");
		GameObject btnRoot = new GameObject("Btn_Root");
		btnRoot.transform.SetParent(window.transform, false);
		for (int i = 0; i < 3; i++)
			AddText(btnRoot.transform, "Button" + i);
		PlayMakerFSM fsmResult = new GameObject("NpcResult_Root").AddComponent<PlayMakerFSM>();
		NpcManager npc = WithDrawnNpc(17);
		npc.SetupNpcWindow(window.transform);
		int value;
		string text;
		npc.SelectAction(1, fsmResult, out value, out text);
		npc.LotNpcType(false);

		string meatIDs;
		List<int> saved = npc.Save(out meatIDs);
		Assert.Equal(new List<int> { saved[0], 17, 18, 1, 1, 0, 0 }, saved);
		Assert.Equal("17", meatIDs);

		NpcManager loaded = new NpcManager();
		loaded.Load(saved, meatIDs);
		loaded.LotNpcType(true);
		string meatIDs2;
		Assert.Equal(saved, loaded.Save(out meatIDs2));
		Assert.Equal(meatIDs, meatIDs2);
		Assert.Equal(1, loaded.GetCount());
		Assert.Equal(1, loaded.GetPersonality(NpcManager.PersonalityType.MORAL));

		// The resumed run goes on with the episode: part 1 (18) can come, the mage met does not come
		// again and part 2 (19) waits for part 1.
		var drawn = new HashSet<int>();
		for (int i = 0; i < 2000; i++) {
			loaded.LotNpcType(false);
			drawn.Add(loaded.Save(out meatIDs2)[0]);
		}
		Assert.Contains(18, drawn);
		Assert.DoesNotContain(17, drawn);
		Assert.DoesNotContain(19, drawn);
	}

	[Fact]
	public void PersonalityTextNamesTheStrongestByThePersonalityDataThresholds()
	{
		Assert.Equal("Ordinary", NpcManager.GetPersonalityText(14, 0, -3));
		Assert.Equal("Brave", NpcManager.GetPersonalityText(15, 0, 0));
		Assert.Equal("Virtuous", NpcManager.GetPersonalityText(20, 35, 0));
		Assert.Equal("Lunatic", NpcManager.GetPersonalityText(0, 69, 70));
		// A tie goes to brave.
		Assert.Equal("Valiant", NpcManager.GetPersonalityText(40, 40, 0));
		Assert.Equal("Hero", NpcManager.GetPersonalityText(70, 0, 0));
		// The instance text reads the run's values in the same brave, moral, abnormal order.
		Assert.Equal("Ordinary", new NpcManager().GetPersonalityText());
	}
}
