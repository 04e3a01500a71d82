// Rules of NpcManager that the run's NPC test (RunRulesTests) does not reach: the run save with the episode
// order, and the personality text.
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
		NpcManager npc = new NpcManager();
		npc.Load(new List<int> { 17, -1, -1, 0, 0, 0, 0 }, "");
		npc.LotNpcType(true);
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
