/*
 * Fills one row of a scrolling ranking list from a dictionary entry. The entry comes either from
 * the scene's cached lists, shifted by a page offset, or from Ranking's cache, and rows past the
 * end of the list get a placeholder. The code relies on child Text and Image components appearing
 * in a fixed order: rank, name and score texts first, then on HIGH rows the equipment sprites,
 * status rank texts and plus texts, then five gem icons and a language icon.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

using MiniJSON;

public class InfiniteScrollItemRanking : UIBehaviour, IItem
{
	[SerializeField]
	SceneTitle scene;

	[SerializeField]
	Ranking.NodeType type;

	[SerializeField]
	LanguageIcon languageIcon;

	public int id;
    public void UpdateItem (int id) {
		this.id = id;

		IList ranking;
		Dictionary<string, object> data;
		int offset = 0;

		// With a scene, each list type reads its own list and offset, and any other type falls
		// through to TOTAL. Without a scene, Ranking's cache is used with no offset, from the
		// master league except on HIGH, which uses the league stored as view_league.
		if (scene != null)
		{
			switch (type)
			{
				default:
				case Ranking.NodeType.TOTAL:
					ranking = scene.rankingTotal;
					offset = scene.offsetTotal;
					break;
				case Ranking.NodeType.HIGH:
					ranking = scene.rankingHigh;
					offset = scene.offsetHigh;
					break;
				case Ranking.NodeType.WIN:
					ranking = scene.rankingWin;
					offset = scene.offsetWin;
					break;
			}
		}
		else
		{
			string league = "master";
			if (type == Ranking.NodeType.HIGH)
			{
				league = ObscuredPrefs.GetString("view_league");
			}
			ranking = Ranking.Instance.GetCache(type, league);
			offset = 0;
		}

		// Without a list nothing is written, so the row keeps whatever it showed before.
		if (ranking == null)
		{
			return;
		}

		// The offset shifts the scroll index into the stored list: id 3 with offset 100 reads
		// entry 103.
		id += offset;

		bool isEmpty = false;

		// An index past the end gets a placeholder. Its rank of 0 falls in the top-ten colour
		// bracket below.
		if (id >= ranking.Count)
		{
			data = new Dictionary<string, object>();
			data.Add("rank", 0);
			data.Add("name", "-");
			data.Add("score", 0);
			data.Add("cid", "none");
			data.Add("lang", 0L);
			isEmpty = true;
		}
		else
		{
			data = ranking[id] as Dictionary<string, object>;
		}

		if (type == Ranking.NodeType.HIGH)
		{
			GetComponent<Button>().interactable = !isEmpty;
		}

		Color frameColor;

		string uuid = ObscuredPrefs.GetString("uuid");
		if (uuid == (string)data["cid"])
		{
			// The player's own row gets a coloured frame and the locally stored name decoded from
			// Base64. On HIGH rows this happens only when the viewed league is the player's own
			// league.
			if ((type != Ranking.NodeType.HIGH) || (ObscuredPrefs.GetString("league") == ObscuredPrefs.GetString("view_league")))
			{
				frameColor = ColorHSV.FromHsv(0, 255, 64);
				data["name"] = Base64.FromBase64(ObscuredPrefs.GetString("name"));
			}
			else
			{
				frameColor = ColorHSV.FromHsv(0, 0, 64);
			}
		}
		else
		{
			frameColor = ColorHSV.FromHsv(0, 0, 64);
		}

		Text[]	texts = GetComponentsInChildren<Text>();
		Image[] images = GetComponentsInChildren<Image>();

		Color textColor = new Color(1f, 1f, 1f);
		// Colour brackets are 10 or below, 11 to 30, 31 to 100, and white above 100. For example,
		// rank 25 gets hue 120.
		if ((int)data["rank"] <= 10)
		{
			textColor = ColorHSV.FromHsv(36, 255, 255);
		}
		else if ((int)data["rank"] <= 30)
		{
			textColor = ColorHSV.FromHsv(120, 255, 255);
		}
		else if ((int)data["rank"] <= 100)
		{
			textColor = ColorHSV.FromHsv(180, 255, 255);
		}

		string name = data["name"].ToString();
		texts[0].text = data["rank"].ToString();
		texts[1].text = name;
		texts[2].text = data["score"].ToString() + "P";
		foreach (Text text in texts)
		{
			text.color = textColor;
		}
		images[0].color = frameColor;

		// index marks the next unused Image: 5 after the frame and four equipment sprites on HIGH
		// rows, otherwise 1. The gem icons therefore land in images 5 to 9 or 1 to 5.
		int	index = 0;

		if (type == Ranking.NodeType.HIGH)
		{
			//装備
			int uidWeapon = 0;
			int uidArmor = 0;
			int uidRing = 0;
			int uidRing2 = 0;

			// When equips or ranks is missing, every slot falls back to uid 0.
			if (data.ContainsKey("equips"))
			{
				IList equips = (IList)data["equips"];
				uidWeapon = System.Convert.ToInt32(equips[0]);
				uidArmor = System.Convert.ToInt32(equips[1]);
				uidRing = System.Convert.ToInt32(equips[2]);
				uidRing2 = System.Convert.ToInt32(equips[3]);
			}

			Equip equipWeapon = new Equip(Equip.Type.WEAPON, uidWeapon);
			Equip equipArmor = new Equip(Equip.Type.ARMOR, uidArmor);
			Equip equipRing = new Equip(Equip.Type.RING, uidRing);
			Equip equipRing2 = new Equip(Equip.Type.RING2, uidRing2);
			images[1].sprite = equipWeapon.sprite;
			images[2].sprite = equipArmor.sprite;
			images[3].sprite = equipRing.sprite;
			images[4].sprite = equipRing2.sprite;

			index = 5;

			int hp = 0;
			int stamina = 0;
			int atk = 0;
			int def = 0;
			int heal = 0;

			if (data.ContainsKey("ranks"))
			{
				IList ranks = (IList)data["ranks"];
				hp = System.Convert.ToInt32(ranks[0]);
				stamina = System.Convert.ToInt32(ranks[1]);
				atk = System.Convert.ToInt32(ranks[2]);
				def = System.Convert.ToInt32(ranks[3]);
				heal = System.Convert.ToInt32(ranks[4]);
			}

			// Each stored rank is used directly as a row index into the status rank table.
			GameUtil.SetRankText(texts[3], Google2u.StatusRankData.Instance.Rows[hp]);
			GameUtil.SetRankText(texts[4], Google2u.StatusRankData.Instance.Rows[stamina]);
			GameUtil.SetRankText(texts[5], Google2u.StatusRankData.Instance.Rows[atk]);
			GameUtil.SetRankText(texts[6], Google2u.StatusRankData.Instance.Rows[def]);
			GameUtil.SetRankText(texts[7], Google2u.StatusRankData.Instance.Rows[heal]);

			// Plus labels are cleared first so that text from an earlier fill of this row does not
			// remain. Only items with a plus above 0 get a label.
			texts[8].text = string.Empty;
			texts[9].text = string.Empty;
			texts[10].text = string.Empty;
			texts[11].text = string.Empty;

			if (equipWeapon.plus > 0)
			{
				texts[8].text = "+" + equipWeapon.plus.ToString();
			}
			if (equipArmor.plus > 0)
			{
				texts[9].text = "+" + equipArmor.plus.ToString();
			}
			if (equipRing.plus > 0)
			{
				texts[10].text = "+" + equipRing.plus.ToString();
			}
			if (equipRing2.plus > 0)
			{
				texts[11].text = "+" + equipRing2.plus.ToString();
			}
		}
		else
		{
			index = 1;
		}


		int slotCount = 5;

		//グリッドアイテム

		IList eachGemList = null;

		// equip_gems is a JSON string of lists, and the first element of each list is the gem item
		// id. If it is missing or empty, every slot uses gem row 0.
		if (data.ContainsKey("equip_gems"))
			if ((string)data["equip_gems"] != string.Empty)
			eachGemList = (IList)Json.Deserialize((string)data["equip_gems"]);

		for (int i = 0; i < slotCount; i++)
		{
			int itemID = 0;
			if ((eachGemList != null) && (eachGemList.Count > i))
			{
				List<object> item = (List<object>)eachGemList[i];
				itemID = System.Convert.ToInt32(item[0]);
			}
			
			string iconName = Google2u.GemItemData.Instance.Rows[itemID]._GEM_ICON;

			Object icon_obj = Resources.Load("GemIcons/"+iconName);
			Texture2D texture = icon_obj as Texture2D;
			images[index + i].sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
		}

		index += slotCount;
		
		//言語アイコン
		int langId = System.Convert.ToInt32(data["lang"]);
		// Clamping keeps the id inside the icon list: with three icons, 7 becomes 2 and -1 becomes
		// 0.
		langId = Mathf.Clamp(langId, 0, languageIcon.icons.Count-1);

		images[index].sprite = languageIcon.icons[langId];
		++index;
    }
}
