using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Google2u;

/// <summary>
/// The NPC meetings of a run: draws the NPC of the next NPC square from NpcData, fills the NPC
/// window from NpcText_ENG, rolls the outcome of a choice and keeps the personality values.
/// An NPC id is its NpcData row (DATAn), which NpcText_ENG shares.
/// </summary>
public class NpcManager {

	public enum PersonalityType
	{
		MORAL,
		BRAVE,
		ABNORMAL,
	}

	// The order of NpcData's _REWARD_TYPEn values.
	public enum ActionResult
	{
		NONE,
		HEAL_HP,
		ADD_HP,
		ADD_STAMINA,
		ADD_ATK,
		ADD_DEF,
		ADD_HEAL,
		ADD_EXP,
		ADD_GOLD,
		GET_WEAPON,
		GET_ARMOR,
		GET_RING,
		GET_RING2,
	}

	// Outcome events to the result FSM: great success, success, failure.
	static readonly string[] resultEvents = { "GREAT_SUCCESS_EVENT", "SUCCESS_EVENT", "FAILED_EVENT" };

	// Personality names for PersonalityData rows 1..3, in BRAVE, MORAL, ABNORMAL order.
	static readonly string[][] personalityTexts = {
		new string[]{ "Brave", "Valiant", "Hero" },
		new string[]{ "Kind", "Virtuous", "Saint" },
		new string[]{ "Odd", "Eccentric", "Lunatic" },
	};

	private int				npcID = -1;		// drawn for the coming NPC square, -1 when none waits
	private int				meatID = -1;	// the NPC met last
	private bool			isFed;			// its choice is made
	private List<int>		meatIDs = new List<int>();	// NPCs met whose episode goes on, in order
	private int				count;			// NPCs met this run
	private int[]			personality = new int[3];	// by PersonalityType
	private Transform		npcWindow;

	/// <summary>
	/// Draws the NPC of the next NPC square by _NPC_RATE among the NPCs not met yet whose
	/// _UNLOCK_NPC_ID (0 for none) was met; once every one is met they may come again. A resumed
	/// run keeps the one it had drawn.
	/// </summary>
	public void LotNpcType(bool isLoad)
	{
		if (isLoad && npcID != -1) {
			return;
		}
		var datas = GetLotDatas (false);
		if (datas.Count == 0) {
			datas = GetLotDatas (true);
		}
		npcID = (int)datas [Rate.Lot (datas)].data;
	}

	private List<Rate.LotData> GetLotDatas(bool withMet)
	{
		var datas = new List<Rate.LotData> ();
		var rows = NpcData.Instance.Rows;
		for (int i = 0; i < rows.Count; i++) {
			if (rows [i]._NPC_RATE == 0 || (!withMet && meatIDs.Contains (i))) {
				continue;
			}
			if (rows [i]._UNLOCK_NPC_ID != 0 && !meatIDs.Contains (rows [i]._UNLOCK_NPC_ID)) {
				continue;
			}
			datas.Add (new Rate.LotData (rows [i]._NPC_RATE, i));
		}
		return datas;
	}

	public int GetNpcModelID()
	{
		return NpcData.Instance.Rows [npcID]._MODEL_ID;
	}

	/// <summary>
	/// Meets the drawn NPC: fills Npc_Window's Event_Text, Comment_Text and the three buttons under
	/// Btn_Root, and shows it.
	/// </summary>
	public void SetupNpcWindow(Transform npcWindow)
	{
		this.npcWindow = npcWindow;
		meatID = npcID;
		isFed = false;
		count++;
		npcID = -1;

		NpcText_ENGRow row = NpcText_ENG.Instance.Rows [meatID];
		npcWindow.FindChild ("Event_Text").GetComponent<Text> ().text = row._EVENT_TEXT;
		npcWindow.FindChild ("Comment_Text").GetComponent<Text> ().text = row._COMMENT_TEXT;
		Transform btnRoot = npcWindow.FindChild ("Btn_Root");
		btnRoot.GetChild (0).GetComponentInChildren<Text> (true).text = row._BTN1_TEXT;
		btnRoot.GetChild (1).GetComponentInChildren<Text> (true).text = row._BTN2_TEXT;
		btnRoot.GetChild (2).GetComponentInChildren<Text> (true).text = row._BTN3_TEXT;
		npcWindow.gameObject.SetActive (true);
	}

	/// <summary>
	/// Choice 1..3 for the NPC met: rolls great success, success or failure by the choice's rates,
	/// adds its personality value, closes the window, shows the result and sends it the outcome.
	/// Returns the choice's reward type with the outcome's value and text.
	/// </summary>
	public ActionResult SelectAction(int choice, PlayMakerFSM fsmNpcResult, out int value, out string text)
	{
		NpcDataRow row = NpcData.Instance.Rows [meatID];
		NpcText_ENGRow textRow = NpcText_ENG.Instance.Rows [meatID];
		int[] rates;
		int[] values;
		string[] texts;
		int reward, personalityType, personalityValue;
		bool isEnd;
		switch (choice) {
		case 1:
			rates = new int[]{ row._GREAT_SUCCESS_RATE1, row._SUCCESS_RATE1, row._FAILED_RATE1 };
			values = new int[]{ row._GREAT_SUCCESS_VALUE1, row._SUCCESS_VALUE1, row._FAILED_VALUE1 };
			texts = new string[]{ textRow._COMMENT_RESULT1_TEXT, textRow._COMMENT_RESULT_SUCCESS_1_TEXT, textRow._COMMENT_RESULT_FAILD_1_TEXT };
			reward = row._REWARD_TYPE1;
			personalityType = row._PERSONALITY_TYPE1;
			personalityValue = row._PERSONALITY_VALUE1;
			isEnd = row._END_FLAG1;
			break;
		case 2:
			rates = new int[]{ row._GREAT_SUCCESS_RATE2, row._SUCCESS_RATE2, row._FAILED_RATE2 };
			values = new int[]{ row._GREAT_SUCCESS_VALUE2, row._SUCCESS_VALUE2, row._FAILED_VALUE2 };
			texts = new string[]{ textRow._COMMENT_RESULT2_TEXT, textRow._COMMENT_RESULT_SUCCESS_2_TEXT, textRow._COMMENT_RESULT_FAILD_2_TEXT };
			reward = row._REWARD_TYPE2;
			personalityType = row._PERSONALITY_TYPE2;
			personalityValue = row._PERSONALITY_VALUE2;
			isEnd = row._END_FLAG2;
			break;
		default:
			rates = new int[]{ row._GREAT_SUCCESS_RATE3, row._SUCCESS_RATE3, row._FAILED_RATE3 };
			values = new int[]{ row._GREAT_SUCCESS_VALUE3, row._SUCCESS_VALUE3, row._FAILED_VALUE3 };
			texts = new string[]{ textRow._COMMENT_RESULT3_TEXT, textRow._COMMENT_RESULT_SUCCESS_3_TEXT, textRow._COMMENT_RESULT_FAILD_3_TEXT };
			reward = row._REWARD_TYPE3;
			personalityType = row._PERSONALITY_TYPE3;
			personalityValue = row._PERSONALITY_VALUE3;
			isEnd = row._END_FLAG3;
			break;
		}

		var datas = new List<Rate.LotData> ();
		for (int i = 0; i < rates.Length; i++) {
			datas.Add (new Rate.LotData (rates [i], i));
		}
		int outcome = Rate.Lot (datas);

		personality [personalityType] += personalityValue;
		// A choice that ends the episode does not keep the meeting: no later part unlocks and
		// the NPC may come again.
		if (!isEnd) {
			meatIDs.Add (meatID);
		}
		isFed = true;

		if (npcWindow != null) {
			npcWindow.gameObject.SetActive (false);
		}
		fsmNpcResult.gameObject.SetActive (true);
		fsmNpcResult.SendEvent (resultEvents [outcome]);

		value = values [outcome];
		text = texts [outcome];
		return (ActionResult)reward;
	}

	public int GetPersonality(PersonalityType type)
	{
		return personality [(int)type];
	}

	public string GetPersonalityText()
	{
		return GetPersonalityText (personality [(int)PersonalityType.BRAVE], personality [(int)PersonalityType.MORAL], personality [(int)PersonalityType.ABNORMAL]);
	}

	/// <summary>
	/// Names the strongest personality (ties go to brave, then moral) by the last PersonalityData
	/// threshold it reaches. Below row 1 (or below 0) the player is ordinary.
	/// </summary>
	public static string GetPersonalityText(int brave, int moral, int abnormal)
	{
		int[] values = { brave, moral, abnormal };
		int type = 0;
		for (int i = 1; i < values.Length; i++) {
			if (values [i] > values [type]) {
				type = i;
			}
		}
		int rank = 0;
		var rows = PersonalityData.Instance.Rows;
		for (int i = 0; i < rows.Count; i++) {
			if (values [type] >= rows [i]._TYPE_DATA) {
				rank = i;
			}
		}
		if (rank == 0) {
			return "Ordinary";
		}
		return personalityTexts [type] [rank - 1];
	}

	// NPCs met this run.
	public int GetCount()
	{
		return count;
	}

	/// <summary>
	/// npc = [drawn id (-1 none), met id (-1 none), met id + 1 once its choice is made (else met
	/// id), count, moral, brave, abnormal]; npcMeatIDs = the kept met ids, comma separated.
	/// </summary>
	public List<int> Save(out string npcMeatIDs)
	{
		npcMeatIDs = string.Join (",", meatIDs.Select (x => x.ToString ()).ToArray ());
		return new List<int> () { npcID, meatID, isFed ? meatID + 1 : meatID, count, personality [0], personality [1], personality [2] };
	}

	public void Load(List<int> npc, string npcMeatIDs)
	{
		npcID = npc [0];
		meatID = npc [1];
		isFed = npc [2] == meatID + 1;
		count = npc [3];
		for (int i = 0; i < personality.Length; i++) {
			personality [i] = npc [4 + i];
		}
		meatIDs = npcMeatIDs.Split (new char[]{ ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select (x => int.Parse (x)).ToList ();
	}
}
