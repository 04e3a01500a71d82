/*
 * Keeps the gem/skill inventory as a static list that is loaded lazily and persisted as JSON
 * through ObscuredPrefs under "inventory". Each item is a list laid out by DATA_ID: item id, slot
 * count, state, an ability pair [type, value×100] and a list of enhancement row ids. Generate and
 * Enhance pick rows from GemItemData and GemEnhanceData with weighted Rate.Lot draws, and Conbine
 * moves a child's first enhancement onto a base by chance. Items are addressed by their position
 * in the list, and SetGemState, Sell and Conbine reorder or remove entries. SetGemState, Sell,
 * SetEquipIcon and SaveEquipGems do not call Load, so another call must load the inventory before
 * them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using CodeStage.AntiCheat.ObscuredTypes;
using MiniJSON;

/// <summary>
/// 宝石/スキル
/// </summary>
public static class Gem
{
	/// <summary>
	/// Indexes into each inventory item list; the order must match how Generate appends the fields.
	/// </summary>
	public enum DATA_ID
	{
		ITEM_ID = 0,
		SLOT_NUM,
		STATE,
		ABILITY,
		ENHANCES,
	};
	/// <summary>
	/// Values are compared with GemEnhanceDataRow._TYPE, so they must keep the numbering of that
	/// table's type column.
	/// </summary>
	public enum ENHANCE_TYPE
	{
		NONE = 0,
		HP,
		STAMINA,
		ATK,
		DEF,
		HEAL,
		COOLDOWN,
	};
	/// <summary>
	/// Indexes into the two-element ability list; VALUE holds the rolled value times 100 as an int.
	/// </summary>
	public enum ABILITY_DATA_ID
	{
		TYPE = 0,
		VALUE,
	}
	/// <summary>
	/// Stored in the item as a plain int and read back through Convert.ToInt32.
	/// </summary>
	public enum State
	{
		NONE = 0,
		EQUIP,
		NEW,
	};

	/// <summary>
	/// Null means not yet loaded; Load fills it, and Clean resets it so the next access reads prefs
	/// again.
	/// </summary>
	private static List<object> inventory = null;

	public static GemDataRow GetData()
	{
		return GemData.Instance.Rows[0];
	}

	/// <summary>
	/// Starts at 1.0 and adds _TYPE_DATA for every enhancement of the requested type on every
	/// equipped item. For example, ATK enhancements worth 0.1 and 0.05 give 1.15.
	/// </summary>
	public static float GetEnhanceCoef(ENHANCE_TYPE type)
	{
		Load();
		float value = 1.0f;
		foreach(List<object> item in inventory) {
			State state = (State)Convert.ToInt32(item[(int)DATA_ID.STATE]);
			if (state == State.EQUIP) {
				IList enhanceList = item[(int)DATA_ID.ENHANCES] as IList;
				foreach(object enhance in enhanceList) {
					// Each stored enhancement is a row index into GemEnhanceData.
					GemEnhanceDataRow enhanceData = GemEnhanceData.Instance.Rows[Convert.ToInt32(enhance)];
					if ((int)type == enhanceData._TYPE) {
						value += enhanceData._TYPE_DATA;
					}
				}
			}
		}

		return value;
	}

	/// <summary>
	/// Builds one [item id, ability value, cooldown bonus] list per equipped item, in inventory
	/// order. The bonus is the floor of the summed COOLDOWN data, so 0.5 plus 0.7 gives 1.
	/// </summary>
	public static List<List<object>> GetEquipList()
	{
		Load();
		List<List<object>> equipList = new List<List<object>>();
		foreach(List<object> item in inventory) {
			State state = (State)Convert.ToInt32(item[(int)DATA_ID.STATE]);
			if (state == State.EQUIP) {
				IList ability = item[(int)DATA_ID.ABILITY] as IList;
				// 0:TYPE 1:VALUE 

				List<object> equip = new List<object>();
				equip.Add(Convert.ToInt32(item[(int)DATA_ID.ITEM_ID])); // ここは必ずやる
				// Passes the ×100 integer through unchanged and never divides it back.
				equip.Add(Convert.ToInt32(ability[(int)ABILITY_DATA_ID.VALUE]));
				float addRecast = 0.0f;
				IList enhanceList = item[(int)DATA_ID.ENHANCES] as IList;
				foreach(object enhance in enhanceList) {
					GemEnhanceDataRow enhanceData = GemEnhanceData.Instance.Rows[Convert.ToInt32(enhance)];
					if (enhanceData._TYPE == (int)ENHANCE_TYPE.COOLDOWN) {
						addRecast += enhanceData._TYPE_DATA;
					}
				}
				equip.Add(Mathf.FloorToInt(addRecast));
				equipList.Add(equip);
			}
		}

		return equipList;
	}

	public static void Load()
	{
		// Reads prefs only on the first call; later calls keep the in-memory list.
		if (inventory == null) {
			string json = ObscuredPrefs.GetString("inventory");
			Debug.Log("Inventory Load : " + json);
			// With nothing saved, starts an empty inventory.
			if (json != string.Empty) {
				inventory = Json.Deserialize(json) as List<object>;
			}
			else {
				inventory = new List<object>();
			}
		}
	}

	public static void Save()
	{
		// Writes the whole list each time, replacing what was stored before.
		string json = Json.Serialize(inventory);
		Debug.Log("Inventory Save : " + json);
		ObscuredPrefs.SetString("inventory", json);
	}

	public static bool Enhance(IList item)
	{
		IList enhanceList = item[(int)DATA_ID.ENHANCES] as IList;
		int slot = (int)item[(int)DATA_ID.SLOT_NUM];
		// Returns false without changing anything when the item's slots are full, for example two
		// enhancements on a two-slot gem. It does not save, so the caller must do so.
		if (enhanceList.Count >= slot) {
			return false;
		}

		List<Rate.LotData> lots = new List<Rate.LotData>();
		List<GemEnhanceDataRow> enhanceData = GemEnhanceData.Instance.Rows;
		int i = 0;
		foreach(GemEnhanceDataRow row in enhanceData) {
			// The lot's data is the row index, and that index is what gets stored in the item.
			lots.Add(new Rate.LotData(row._RATE, i));
			i++;
		}
		int id = Rate.Lot(lots);
		enhanceList.Add((int)lots[id].data);

		return true;
	}

	public static void Generate(int forceItemID = 0)
	{
		Load();
		List<object> item = new List<object>();

		int itemID;
		// Zero means a random draw, so item id 0 cannot be forced.
		if (forceItemID == 0) {
			List<Rate.LotData> lots = new List<Rate.LotData>();
			List<GemItemDataRow> items = GemItemData.Instance.Rows;
			int i = 0;
			foreach(GemItemDataRow row in items) {
				lots.Add(new Rate.LotData(row._RATE, i));
				i++;
			}
			int id = Rate.Lot(lots);
			itemID = (int)lots[id].data;
		} else {
			itemID = forceItemID;
		}

		// item_id
		GemItemDataRow itemData = GemItemData.Instance.Rows[itemID];
		item.Add(itemID);
		// slot_num(改造できる回数)
		int minSlot = GetData()._ENHANCE_SLOT_MIN;
		int maxSlot = GetData()._ENHANCE_SLOT_MAX;
		// The int overload of Random.Range excludes the upper bound, so adding 1 makes the maximum
		// reachable; min 1 and max 3 give 1 to 3.
		int slotNum = UnityEngine.Random.Range(minSlot, maxSlot + 1);
		// Forced items get no slots, so the enhancement roll below always fails for them because
		// Enhance sees a count of 0 at or above 0 slots.
		if (forceItemID != 0) {
			slotNum = 0;
		}
		item.Add(slotNum);
		// state
		item.Add((int)State.NEW);
		// ability
		List<object> ability = new List<object>();
		ability.Add(itemData._TYPE);
		// 値は小数を100倍して整数化する
		ability.Add(Mathf.RoundToInt(UnityEngine.Random.Range(itemData._TYPE_DATA_MIN, itemData._TYPE_DATA_MAX) * 100.0f));
		item.Add(ability);
		// enhance
		List<object> enhanceList = new List<object>();
		// The empty enhancement list must already be in the item, because Enhance reads it back
		// from there.
		item.Add(enhanceList);
		// Compares the chance in whole percent with an int from 0 to 99, so a rate of 0.25
		// succeeds on 25 of the 100 outcomes.
		if (Mathf.FloorToInt(GetData()._ENHANCE_RATE * 100.0f) > UnityEngine.Random.Range(0, 100)) {
			Enhance(item);
		}

		// インベントリに追加
		inventory.Add(item);
		// Saves before the analytics and achievement calls, so the new item is stored even if they
		// fail.
		Save();

		// 通信結果時は行わない
		if (forceItemID == 0) {
			// Only random draws report the analytics event and achievements.
			string flexKey = "SkillGet";
			var paramDictionaly = new Dictionary<string, object>();
			// 排出されたスキルID
			paramDictionaly.Add("itemIID", itemID);
			UnityEngine.Analytics.Analytics.CustomEvent(flexKey, paramDictionaly);
			AchievementManager.SkillGet();
			AchievementManager.SkillRare(itemData._RARE);
		}
	}

	/// <summary>
	/// These getters take a list position, and that position shifts when SetGemState reorders the
	/// list or Sell and Conbine remove entries.
	/// </summary>
	public static int GetGemDataItemID(int inventoryID)
	{
		Load();
		IList data = inventory[inventoryID] as IList;
		return Convert.ToInt32(data[(int)DATA_ID.ITEM_ID]);
	}

	public static int GetGemDataSlotNum(int inventoryID)
	{
		Load();
		IList data = inventory[inventoryID] as IList;
		return Convert.ToInt32(data[(int)DATA_ID.SLOT_NUM]);
	}

	public static State GetGemDataState(int inventoryID)
	{
		Load();
		IList data = inventory[inventoryID] as IList;
		return (State)Convert.ToInt32(data[(int)DATA_ID.STATE]);
	}

	public static int GetGemDataAbility(int inventoryID, ABILITY_DATA_ID dataID)
	{
		Load();
		IList data = inventory[inventoryID] as IList;
		IList abilitys = data[(int)DATA_ID.ABILITY] as IList;
		return Convert.ToInt32(abilitys[(int)dataID]);
	}

	public static int GetGemDataEnhanceCount(int inventoryID)
	{
		Load();
		IList data = inventory[inventoryID] as IList;
		IList enhances = data[(int)DATA_ID.ENHANCES] as IList;
		return enhances.Count;
	}

	public static int GetGemDataEnhance(int inventoryID, int slotID)
	{
		Load();
		IList data = inventory[inventoryID] as IList;
		IList enhances = data[(int)DATA_ID.ENHANCES] as IList;
		return Convert.ToInt32(enhances[slotID]);
	}

	/// <summary>
	/// Counts items whose stored state is EQUIP.
	/// </summary>
	public static int GetGemDataEquipedCount()
	{
		Load();
		return (from x in inventory
			let item = x as IList
			let state = (State)Convert.ToInt32(item[(int)DATA_ID.STATE])
			where state == State.EQUIP
			select x).Count();
	}

	public static int Count()
	{
		Load();
		return inventory.Count;
	}

	public static void SetGemState(int inventoryID, State state)
	{
		// Changes the state in place, then rebuilds the list with equipped items first. The
		// ordering is stable, so [NEW, EQUIP, NONE] becomes [EQUIP, NEW, NONE], and any positions
		// held by callers must be collected again.
		IList data = inventory[inventoryID] as IList;
		data[(int)DATA_ID.STATE] = (int)state;
		// 装備している者を先に並び替える
		inventory = (from x in inventory
			let item = x as IList
			orderby Convert.ToInt32(item[(int)DATA_ID.STATE]) == (int)State.EQUIP descending
			select x).ToList();
		Save();
	}

	/// <summary>
	/// Removes the gem and saves the inventory at once, as the gold is.
	/// </summary>
	public static void Sell(int inventoryID)
	{
		// Credits the gold before removing the item by reference, so every later item moves down
		// one position.
		IList data = inventory[inventoryID] as IList;
		int sell = GetData()._SELL_PRICE;
		// お金を売ったぶんだけ貯める
		GameData.AddGold(sell);
		// 売れた事にして消す
		inventory.Remove(data);
		Save();
	}

	/// <summary>
	/// True while a slot is free; for example, 2 slots and 1 enhancement give true.
	/// </summary>
	public static bool CanConbineBase(int inventoryID)
	{
		int slotNum = GetGemDataSlotNum(inventoryID);
		int enhanceCnt = GetGemDataEnhanceCount(inventoryID);
		return (slotNum > enhanceCnt);
	}

	/// <summary>
	/// A child needs at least one slot and at least one enhancement, because Conbine copies the
	/// child's first enhancement.
	/// </summary>
	public static bool CanConbineChild(int inventoryID)
	{
		Debug.Log("CanConbineChild ID=" + inventoryID);
		int slotNum = GetGemDataSlotNum(inventoryID);
		if (slotNum < 1) {
			// 合成連鎖はできない装備
			return false;
		}
		int enhanceCnt = GetGemDataEnhanceCount(inventoryID);
		return (enhanceCnt >= 1);
	}

	public static float GetConbineRate(int baseID, int childID)
	{
		Load();
		IList baseData = inventory[baseID] as IList;
		IList childData = inventory[childID] as IList;
		int baseRare = GemItemData.Instance.Rows[Convert.ToInt32(baseData[(int)DATA_ID.ITEM_ID])]._RARE;
		int childRare = GemItemData.Instance.Rows[Convert.ToInt32(childData[(int)DATA_ID.ITEM_ID])]._RARE;
		// Rate is M times childRare times B to the power baseRare, clamped to 0..1. For example,
		// M=0.2, childRare 3, B=0.8 and baseRare 2 give 0.6×0.64 = 0.384.
		float result = GetData()._SUCCESS_RATE_GEM_M * childRare;
		result *= Mathf.Pow(GetData()._SUCCESS_RATE_GEM_B, baseRare);
		result = Mathf.Clamp(result, 0.0f, 1.0f);
		return result;
	}

	public static int Conbine(int baseID, int childID)
	{
		Load();
		Debug.Log("Conbine " + baseID + " + " + childID);
		IList baseData = inventory[baseID] as IList;
		IList childData = inventory[childID] as IList;
		IList enhanceList = baseData[(int)DATA_ID.ENHANCES] as IList;
		int slotNum = Convert.ToInt32(baseData[(int)DATA_ID.SLOT_NUM]);
		// A full base returns -1 before anything is removed or reported.
		if (slotNum <= enhanceList.Count) {
			// 基礎強化スロットに空きがなければ終わる
			return -1;
		}
        else
        {
            string flexKey = "Conbine";
            var paramDictionaly = new Dictionary<string, object>();
            paramDictionaly.Add("baseID", baseData[(int)DATA_ID.ITEM_ID]);
            UnityEngine.Analytics.Analytics.CustomEvent(flexKey, paramDictionaly);
        }

		// 成功失敗に関係なく後続スキルは消滅
		float coef = GetConbineRate(baseID, childID);
		// The rate is read first because it looks up both items by position. The child is then
		// removed whatever the outcome.
		inventory.Remove(childData);
		// Removing an earlier child shifts the base down: base 5 with child 2 becomes 4.
		if (baseID > childID) {
			// 後続スキルが消えた分だけ位置を詰める
			baseID--;
		}

		// Uses the same whole-percent roll as Generate, so a coefficient of 0.384 succeeds on 38
		// of the 100 outcomes.
		if (Mathf.FloorToInt(coef*100.0f) > UnityEngine.Random.Range(0, 100)) {
			// 合成成功
			// とりあえず情報はひとつしかないとして、
			IList childEnhanceList = childData[(int)DATA_ID.ENHANCES] as IList;
			Debug.Log("Conbine Enhance baseSlotNum = " + slotNum + " , baseCount = " + enhanceList.Count + " childCount = " + childEnhanceList.Count);
			// childData still refers to the removed list, so its enhancement can be copied after
			// removal.
			enhanceList.Add(childEnhanceList[0]);
			Save();
			// Returns the base's new position; -1 means the merge did not happen.
			return baseID;
		}
		else {
			// On failure the removed child stays lost.
			Save();
			return -1;
		}
	}

	public static Sprite GetSprite(int item_id)
	{
		// Loads "GemIcons/<icon name>" from Resources and builds a new sprite covering the whole
		// texture, pivoted at its bottom-left corner.
		string name = GemItemData.Instance.Rows[item_id]._GEM_ICON;
		Texture2D tex = Resources.Load("GemIcons/" + name) as Texture2D;
		return Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), Vector2.zero);
	}

	/// <summary>
	/// 自機にまとわりついているスキルのアイコンを更新
	/// </summary>
	public static void SetEquipIcon(Transform root)
	{
		// Fills root's children in order with the icons of equipped gems, then gives every
		// remaining child item 0's icon. root needs at least as many children as there are
		// equipped gems.
		int cnt = 0;
		foreach(List<object> item in inventory) {
			State state = (State)Convert.ToInt32(item[(int)DATA_ID.STATE]);
			if (state == State.EQUIP) {
				int itemID = Convert.ToInt32(item[(int)DATA_ID.ITEM_ID]);
				var image = root.GetChild(cnt).GetComponent<Image>();
				image.sprite = GetSprite(itemID);
				cnt++;
			}
		}
		for(int i = cnt; i < root.childCount; i++) {
			var image = root.GetChild(i).GetComponent<Image>();
			image.sprite = GetSprite(0);
		}
	}

	public static void SaveEquipGems()
	{
		List<List<object>> equipGems = new List<List<object>>();
		foreach(List<object> item in inventory) {
			State state = (State)Convert.ToInt32(item[(int)DATA_ID.STATE]);
			if (state == State.EQUIP) {
				equipGems.Add(item);
			}
		}
		// Stores the equipped item lists in their full inventory layout under "equip_gems", the
		// key that GlobalManager sends with the ranking data.
		string json = LitJson.JsonMapper.ToJson(equipGems);
		ObscuredPrefs.SetString("equip_gems", json);
	}

	// アプリ起動までStaticを保持してしまってるので必要なら呼ぶ
	public static void Clean()
	{
		// The next call that uses Load reads the inventory from prefs again.
		inventory = null;
	}
}
