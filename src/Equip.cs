/*
 * Builds one piece of equipment from a packed integer uid, which holds the table row id, the
 * upgrade count and a unique flag, and fills in its stats, icon and display name. Both
 * constructors go through initialize, which decodes the uid and then picks either the regular or
 * the unique data tables. Ring kinds are not stored in the uid; each construction rolls a new one
 * before stats and names are read, because both depend on it. All lookups index the data tables by
 * the decoded id, so the id must be a valid row in the chosen table.
 */
using UnityEngine;

public class Equip
{
	/// <summary>
	/// NONE matches no case in the switches below, so such an item keeps zero stats, no name, and a
	/// sprite loaded from an empty path.
	/// </summary>
	public enum Type
	{
		NONE,
		WEAPON,
		ARMOR,
		RING,
		RING2,
	}

	/// <summary>
	/// MAX is the exclusive upper bound of the random ring roll, so any kind placed before MAX can
	/// be rolled, but only ATK_ENEMY and DEF get stats or names below.
	/// </summary>
	public enum RingType
	{
		NONE,
		ATK_ENEMY,
		DEF,

		MAX
	}

	public const int UNIQUE_ID_OFFSET = 10000;

	public Type type;
	/// <summary>
	/// Packed layout: bits 0-15 hold id, bits 16-27 hold plus, and bits 28-31 equal 1 for a unique
	/// item.
	/// </summary>
	public int uid;
	public int id;
	public int plus;
	public int rare;
	public int stamina;		// 必要POINT
	public string name;
	public Sprite sprite;
	public float atk;
	public float def;
	public RingType ringType;
	public bool unique;

	/// <summary>
	/// Packs the parts into a uid and then decodes it again. For example, id 5, plus 3, unique
	/// gives 5 + 0x10000000 + (3 &lt;&lt; 16) = 0x10030005.
	/// </summary>
	public Equip(Type type, int id, int plus, bool unique)
	{
		this.uid = id;
		if (unique)
		{
			this.uid += 0x10000000;
		}
		// plus must stay within 0..0xFFF and id within 0..0xFFFF; larger values spill into the
		// neighbouring bit fields and decode differently.
		this.uid += plus << 16;
		initialize(type, this.uid);
	}

	/// <summary>
	/// Rebuilds an item from a uid that was already packed, such as a stored one.
	/// </summary>
	public Equip(Type type, int uid)
	{
		initialize(type, uid);
	}

	/// <summary>
	/// Every field is set here from the uid alone, so whichever constructor was used, the same uid
	/// decodes to the same id, plus and unique flag.
	/// </summary>
	void initialize(Type type, int uid)
	{
		this.uid = uid;
		this.stamina = 0;
		this.type = type;
		this.atk = this.def = 0;
		this.id = uid & 0xffff;
		this.plus = (uid & 0x0fff0000) >> 16;
		// Only a top nibble of exactly 1 sets the flag; the field is never set back to false, so
		// it keeps its default for other values.
		if ((uid & 0xf0000000L) >> 28 == 1)
		{
			this.unique = true;
		}

		if (type == Type.RING || type == Type.RING2)
		{
			// Random.Range with int arguments excludes the upper bound, so this yields 1 or 2,
			// meaning ATK_ENEMY or DEF.
			ringType = (RingType)Random.Range(1, (int)RingType.MAX);
		}
		else
		{
			ringType = RingType.NONE;
		}

		// Unique items read from their own data and text tables, indexed by the same decoded id.
		if (unique)
		{
			SetDataUnique();
			SetNameUnique();
		}
		else
		{
			SetData();
			SetName();
		}
	}

	/// <summary>
	/// Reads rarity for every type, then stamina, the type's stat and the icon name from the
	/// regular table row for id.
	/// </summary>
	void SetData()
	{
		var spritePath = string.Empty;

		{
			this.rare = Google2u.EquipData.Instance.Rows[this.id]._RARE;
			switch (type)
			{
				case Type.WEAPON:
					this.stamina = Google2u.EquipData.Instance.Rows[this.id]._WEAPON_STAMINA_DATA;
					this.atk = Google2u.EquipData.Instance.Rows[this.id]._WEAPON_DATA;
					spritePath = "EquipIcons/Weapons/";
					spritePath += Google2u.EquipData.Instance.Rows[this.id]._WEAPON_ICON;
					break;
				case Type.ARMOR:
					this.stamina = Google2u.EquipData.Instance.Rows[this.id]._ARMOR_STAMINA_DATA;
					this.def = Google2u.EquipData.Instance.Rows[this.id]._ARMOR_DATA;
					spritePath = "EquipIcons/Armors/";
					spritePath += Google2u.EquipData.Instance.Rows[this.id]._ARMOR_ICON;
					break;
				case Type.RING:
				case Type.RING2:
					this.stamina = Google2u.EquipData.Instance.Rows[this.id]._RING_STAMINA_DATA;
					// A ring gets only one stat from its row, atk or def, chosen by the rolled
					// ring kind; the other stays at zero from initialize.
					switch (this.ringType)
					{
						case RingType.ATK_ENEMY:
							this.atk = Google2u.EquipData.Instance.Rows[this.id]._RING_DATA_E_ATK;
							break;
						case RingType.DEF:
							this.def = Google2u.EquipData.Instance.Rows[this.id]._RING_DATA_DEF;
							break;
					}
					spritePath = "EquipIcons/Rings/";
					// RING and RING2 share the icon folder but read different icon columns.
					if (type == Type.RING)
					{
						spritePath += Google2u.EquipData.Instance.Rows[this.id]._RING_ICON;
					}
					else
					{
						spritePath += Google2u.EquipData.Instance.Rows[this.id]._RING2_ICON;
					}
					break;
			}
		}
		// The path is relative to a Resources folder, e.g. "EquipIcons/Rings/" plus the row's icon
		// name.
		this.sprite = Resources.Load<Sprite>(spritePath);
	}

	/// <summary>
	/// Unlike SetData, each type has its own rarity column and sets both atk and def, and the
	/// rolled ring kind has no effect on stats.
	/// </summary>
	void SetDataUnique()
	{
		var spritePath = string.Empty;

		{
			switch (type)
			{
				case Type.WEAPON:
					this.rare = Google2u.UniqueEquipData.Instance.Rows[this.id]._WEAPON_RARE;
					this.stamina = Google2u.UniqueEquipData.Instance.Rows[this.id]._WEAPON_STAMINA_DATA;
					this.atk = Google2u.UniqueEquipData.Instance.Rows[this.id]._WEAPON_ATK;
					this.def = Google2u.UniqueEquipData.Instance.Rows[this.id]._WEAPON_DEF;
					spritePath = "EquipIcons/Weapons/";
					spritePath += Google2u.UniqueEquipData.Instance.Rows[this.id]._WEAPON_ICON;
					break;
				case Type.ARMOR:
					this.rare = Google2u.UniqueEquipData.Instance.Rows[this.id]._ARMOR_RARE;
					this.stamina = Google2u.UniqueEquipData.Instance.Rows[this.id]._ARMOR_STAMINA_DATA;
					this.atk = Google2u.UniqueEquipData.Instance.Rows[this.id]._ARMOR_ATK;
					this.def = Google2u.UniqueEquipData.Instance.Rows[this.id]._ARMOR_DEF;
					spritePath = "EquipIcons/Armors/";
					spritePath += Google2u.UniqueEquipData.Instance.Rows[this.id]._ARMOR_ICON;
					break;
				case Type.RING:
					this.rare = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING_RARE;
					this.stamina = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING_STAMINA_DATA;
					this.atk = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING_ATK;
					this.def = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING_DEF;
					spritePath = "EquipIcons/Rings/";
					spritePath += Google2u.UniqueEquipData.Instance.Rows[this.id]._RING_ICON;
					break;
				case Type.RING2:
					this.rare = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING2_RARE;
					this.stamina = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING2_STAMINA_DATA;
					this.atk = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING2_ATK;
					this.def = Google2u.UniqueEquipData.Instance.Rows[this.id]._RING2_DEF;
					spritePath = "EquipIcons/Rings/";
					spritePath += Google2u.UniqueEquipData.Instance.Rows[this.id]._RING2_ICON;
					break;
			}
		}
		this.sprite = Resources.Load<Sprite>(spritePath);
	}

	/// <summary>
	/// Picks the Japanese column when the game language is Japanese and the US column otherwise.
	/// Ring names also depend on the rolled ring kind.
	/// </summary>
	void SetName()
	{
		if (GameData.GetLangueage() == SystemLanguage.Japanese)
		{
			switch (type)
			{
				case Type.WEAPON:
					name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_WEAPON_JP;
					break;
				case Type.ARMOR:
					name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_ARMOR_JP;
					break;
				case Type.RING:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING_E_ATK_JP;
							break;
						case RingType.DEF:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING_DEF_JP;
							break;
					}
					break;
				case Type.RING2:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING2_E_ATK_JP;
							break;
						case RingType.DEF:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING2_DEF_JP;
							break;
					}
					break;
			}
		}
		else
		{
			switch (type)
			{
				case Type.WEAPON:
					name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_WEAPON_US;
					break;
				case Type.ARMOR:
					name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_ARMOR_US;
					break;
				case Type.RING:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING_E_ATK_US;
							break;
						case RingType.DEF:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING_DEF_US;
							break;
					}
					break;
				case Type.RING2:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING2_E_ATK_US;
							break;
						case RingType.DEF:
							name = Google2u.TextListEquip.Instance.Rows[id]._TEXT_RING2_DEF_US;
							break;
					}
					break;
			}
		}
	}

	/// <summary>
	/// Both ring kinds read the same column here, so a unique ring's name depends only on its slot
	/// type and language.
	/// </summary>
	void SetNameUnique()
	{
		if (GameData.GetLangueage() == SystemLanguage.Japanese)
		{
			switch (type)
			{
				case Type.WEAPON:
					name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_WEAPON_JP;
					break;
				case Type.ARMOR:
					name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_ARMOR_JP;
					break;
				case Type.RING:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING_JP;
							break;
						case RingType.DEF:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING_JP;
							break;
					}
					break;
				case Type.RING2:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING2_JP;
							break;
						case RingType.DEF:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING2_JP;
							break;
					}
					break;
			}
		}
		else
		{
			switch (type)
			{
				case Type.WEAPON:
					name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_WEAPON_US;
					break;
				case Type.ARMOR:
					name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_ARMOR_US;
					break;
				case Type.RING:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING_US;
							break;
						case RingType.DEF:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING_US;
							break;
					}
					break;
				case Type.RING2:
					switch (ringType)
					{
						case RingType.ATK_ENEMY:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING2_US;
							break;
						case RingType.DEF:
							name = Google2u.TextListUniqueEquip.Instance.Rows[id]._TEXT_RING2_US;
							break;
					}
					break;
			}
		}
	}
}
