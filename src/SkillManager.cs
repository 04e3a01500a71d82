/*
 * Runs the equipped gem skills: the constructor shows one slot button per equipped gem and builds
 * a SkillData for each. coUse plays the cut-in, effect and sound, applies the skill through
 * UseCore, and then starts its active Timer and recast count. Update counts running timers down
 * and refreshes the slot text. CoolDown lowers the recast counters of idle skills. IsEnemyStop and
 * GetRatio read the running timers, and Save/Load copy counters and timers by slot position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Google2u;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using LitJson;

public class SkillManager {
	/// <summary>
	/// One entry per slot, in datas order; Load pairs entries with slots by position.
	/// </summary>
	public struct SaveData
	{
		public int RecastCounter;
		public double Timer;
	}

	/// <summary>
	/// Timer above zero means the skill's effect is running; RecastCounter is how many CoolDown
	/// calls remain before the slot is ready again.
	/// </summary>
	public class SkillData
	{
		public int ID;
		public int Value;
		public float Timer;
		public int RecastCounter;
        public int AddRecast;

        public Button Button;
		public Text RecastCounterText;

		public GemItemDataRow ItemData;
		/// <summary>
		/// The id indexes GemItemData rows; the counter text must be the button's child at index 1,
		/// and the button starts disabled.
		/// </summary>
		public SkillData(int id, int value,int addRecast, Button button)
		{
			ItemData = GemItemData.Instance.Rows[id];
			ID = id;
			Value = value;
			Timer = 0;
			Button = button;
            AddRecast = addRecast;


            Button.interactable = false;
            RecastCounterText = button.transform.GetChild(1).GetComponent<Text>();
            RecastCounterText.text = RecastCounter.ToString();

            RecastCounter = GetRecastValue();

        }

        public int GetRecastValue()
        {
            // Base recast plus AddRecast, floored at zero; e.g. base 5 with AddRecast -7 gives 0.
            return Mathf.Clamp(ItemData._RECAST_VALUE + AddRecast, 0, int.MaxValue);

        }
   
    }

    public enum RatioType
	{
		ATK_UP,
		DEF_UP,
		USE_STAMINA_DOWN,
		EXP_UP
	}

	private Transform root;

	private PlayMakerFSM fsmCutin;
	/// <summary>
	/// When false, Update freezes the timers and the slot text.
	/// </summary>
	private bool enable = true;

	private List<SkillData> datas = new List<SkillData>();

	public SkillManager()
	{
		root = GameObject.FindGameObjectWithTag("canvasGemSkill").transform;
      
		fsmCutin = GameObject.FindGameObjectWithTag("mainCanvas").transform.FindChild("GemSkillCutin_Root").GetComponent<PlayMakerFSM>();

		// Each equip entry holds gem id, value and extra recast at positions 0–2; the list may not
		// be longer than the number of slot children under root.
		var list = Gem.GetEquipList();

		foreach (Transform t in root)
		{
			t.gameObject.SetActive(false);
		}

		int index = 0;
		foreach (var item in list)
		{
			int gem_id, value, addRecast;

			gem_id = (int)item[0];
			value = (int)item[1];
            addRecast = (int)item[2];


			var gemSlot = root.GetChild(index);
			gemSlot.gameObject.SetActive(true);
			Image image = gemSlot.GetChild(0).GetComponent<Image>();
			image.sprite = Gem.GetSprite(gem_id);

			datas.Add(new SkillData(gem_id, value,addRecast, gemSlot.GetComponent<Button>()));

			index++;
		}


	}


	public void UseCore(SkillData data)
	{

		// Value is a percentage: Value 150 with attack 200 deals 300 to the current actor group.
		// Type 11 instead runs CoolDown Value times, and types not listed have no immediate effect
		// here.
		float ratio = data.Value/100f;
		var atk = SingletonMonoBehaviour<GameManager>.Instance.GetAtk()*ratio;
		var group = SingletonMonoBehaviour<GameManager>.Instance.GetCurrentActorGroup();

		switch (data.ItemData._TYPE)
		{
			case 1:
				SingletonMonoBehaviour<GameManager>.Instance.HealSkill(ratio);
				break;
			case 2:
                group.SkillDamage(atk, ActorGroup.SkillDamageType.ALL);
				break;
			case 3:
                group.SkillDamage(atk, ActorGroup.SkillDamageType.CROSS);
				break;
			case 4:
                group.SkillDamage(atk, ActorGroup.SkillDamageType.CROSS_X);
				break;
			case 5:
                group.SkillDamage(atk, ActorGroup.SkillDamageType.CENTER);
				break;
			case 6:
                group.SkillDamage(atk, ActorGroup.SkillDamageType.RANDOM);
				break;
			case 11:      
                for(int i = 0; i < data.Value; i++)
                {
                    CoolDown();
                }


                break;

			default:
				break;
		}
	}


	public bool IsEnemyStop()
	{
        // True while any type 7 skill's timer is running.
        foreach (var data in datas)
        {
            if(data.ItemData._TYPE == 7)
            {
                if(data.Timer > 0f)
                {
                    return true;
                }
            }
        }


		return false;
	}

	public float GetRatio(RatioType type)
	{
		// Starts at 1 and, for each running skill of the matching type, adds Value/100, or
		// subtracts it for stamina; two ATK_UP skills at 20 and 30 give 1.5.
		float ratio = 1;

         var table = new Dictionary<RatioType, int>()
        {
            { RatioType.ATK_UP, 8 },
            { RatioType.DEF_UP, 9 },
            { RatioType.USE_STAMINA_DOWN, 10 },
            { RatioType.EXP_UP, 12 },
        };



        foreach (var data in datas)
		{
            if (data.Timer <= 0f)
                continue;

			if (table[type] != data.ItemData._TYPE)
				continue;

			switch (type)
			{
				case RatioType.ATK_UP:
                    ratio += data.Value/100f;
					break;
				case RatioType.DEF_UP:
                    ratio += data.Value/100f;
					break;
				case RatioType.USE_STAMINA_DOWN:
                    ratio -= data.Value/100f;
					break;
                case RatioType.EXP_UP:
                    ratio += data.Value/100f;
                    break;

                default:
					break;
			}
		}

		return ratio;
	}

	public IEnumerator coUse(int equip_id)
	{
		// equip_id is a slot position in datas order.
		int index = 0;
		SkillData skillData = null;
		foreach (var data in datas)
		{
			if (equip_id == index)
			{
				skillData = data;
				break;
			}

			index++;
		}


		var gemData = Gem.GetData();

		Transform plate = fsmCutin.transform.FindChild("Cutin_Plate");
		Text name = plate.FindChild("Name_Text").GetComponent<Text>();
		Text comment = plate.FindChild("Comment_Text").GetComponent<Text>();

		var textData = TextGemItem.Instance.Rows[skillData.ID];
		var skillValue = skillData.Value;


		if (GameData.GetLangueage() == SystemLanguage.Japanese)
		{
            name.text = textData._TEXT_NAME_JP;
			comment.text = textData._TEXT_COMMENT_JP;
            // The second comment line is appended only for a nonzero value, as the number followed
            // by its suffix text.
            if(skillValue != 0)
            {
                comment.text += skillValue + textData._TEXT_COMMENT2_JP;
            }

            
		}
		else
		{
           name.text = textData._TEXT_NAME_US;
            comment.text = textData._TEXT_COMMENT_US;
            if (skillValue != 0)
            {
                comment.text += skillValue + textData._TEXT_COMMENT2_US;
            }
        }

        fsmCutin.SendEvent("START_EVENT");


        
        // Cut-in wait, then effect and sound, then effect wait; the skill only takes hold after
        // both waits.
        yield return new WaitForSeconds(gemData._CUTIN_WAIT_TIME);

        SingletonMonoBehaviour<EffectManager>.Instance.Create("Effect/GemSkill/" + skillData.ItemData._GEM_EFFECT);

        // An SE id of 0 plays nothing.
        if (skillData.ItemData._SE_ID != 0)
        {
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySE((SE_ID)skillData.ItemData._SE_ID);
        }
        
		yield return new WaitForSeconds(gemData._EFFECT_WAIT_TIME);

		UseCore(skillData);

		// The recast restarts after the effect applies, and the button stays disabled while
		// CoolDown counts down.
		skillData.Timer = skillData.ItemData._TIME;
		skillData.Button.interactable = false;

		skillData.RecastCounter = skillData.GetRecastValue();

	}

	public void CoolDown()
	{
		// Running skills and skills already at zero are skipped; others lose one count. A skill
		// that reaches zero with a disabled button sends CAST_EVENT to the button's FSM, and
		// interactable is not set here.
		foreach (var data in datas)
		{
			if (data.Timer > 0f)
				continue;

			if (data.RecastCounter == 0)
			{
				continue;
			}
			data.RecastCounter = Mathf.Clamp(data.RecastCounter - 1, 0, int.MaxValue);

			if (!data.Button.interactable && data.RecastCounter == 0)
			{
				data.Button.GetComponent<PlayMakerFSM>().SendEvent("CAST_EVENT");
			}
		}
	}

	public void SetEnable(bool enable)
	{
		this.enable = enable;
		foreach (var data in datas)
		{
			data.Button.gameObject.SetActive(enable);
		}
	}

	public bool IsActive(int id)
	{
		// id is a slot position; the result is the button's interactable state.
		return datas[id].Button.interactable;
	}

	private void UpdateText()
	{
		foreach (var data in datas)
		{
			// A running skill shows seconds left, e.g. 2.46 becomes 2.5; a skill at zero recast
			// shows nothing; otherwise the counter is shown.
			if (data.Timer > 0f)
			{
				data.RecastCounterText.text = data.Timer.ToString("F1");
			}
			else if (data.RecastCounter == 0)
			{
				data.RecastCounterText.text = string.Empty;
			}
			else
			{
				data.RecastCounterText.text = data.RecastCounter.ToString();
			}
		}
	}

	public void Update()
	{
		// SkillManager is not a MonoBehaviour, so its owner must call this each frame.
		if (!enable)
			return;

		foreach (var data in datas)
		{
			if (data.Timer > 0)
			{
				// Clamped so the timer stops at exactly zero.
				data.Timer = Mathf.Clamp(data.Timer - Time.deltaTime, 0, float.MaxValue);
			}
		}

		UpdateText();
	}

	public List<SaveData> Save()
	{
		List<SaveData> list = new List<SaveData>();

		foreach (var data in datas)
		{
			SaveData save = new SaveData();
			save.RecastCounter = data.RecastCounter;
			save.Timer = data.Timer;
			list.Add(save);
		}


		return list;
	}

	public void Load(List<SaveData> load)
	{
		int index = 0;
		foreach (var data in datas)
		{
			// load needs at least one entry per slot; extra entries are ignored.
			var save = load[index];
			data.RecastCounter = save.RecastCounter;
			data.Timer = (float)save.Timer;

			// The ready state is restored from the counter alone.
			data.Button.interactable = data.RecastCounter == 0;
			index++;
		}

		UpdateText();
	}
}
