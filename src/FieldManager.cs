/*
 * Runs the scrolling field: it slides the ground tiles on each step, tracks field id, level, area
 * level and loop count, and reacts to the commands that queued actors carry as they are reached.
 * Setup must run first, because Load, Step, ChangeZone and the light code use the UI, light and
 * FSM references it stores. AddLevel raises the field level, flags a pending zone change, and at
 * the field's last level queues the boss sequence into ActorManager and advances the field id at
 * once. ChangeZone then acts on the flags when the matching actor is current, which raises the
 * area level, cycles noon, evening and night lighting, or swaps the field models. Save and Load
 * exchange the progress as a positional list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class FieldManager : SingletonMonoBehaviour<FieldManager>
{
	enum TimeZone
	{
		NOON,
		EVENING,
		NIGHT,
	}

	/// <summary>
	/// Index into FieldData rows; wraps to 0 after the last row.
	/// </summary>
	private int field_id = 0;
	/// <summary>
	/// Grows across fields and is never reset, so the modulo tests in AddLevel count cumulative
	/// levels.
	/// </summary>
	private int field_level = 0;
	private int field_area_level = 1;
	private int loop_level = 0;
	private int step_count = 0;
	public List<GameObject> prefabFields = new List<GameObject>();
	public Transform fieldRoot;
	private PlayMakerFSM fsmCanvas;
	private Transform nameRoot;
	private Transform canvasFieldLv;
	private Light lightDirection;
	private Light lightPoint;
	private PlayMakerFSM fsmEvent;
	private PlayMakerFSM fsmStory;
	private PlayMakerFSM fsmFairy;
	private ActorManager actorManager;
	/// <summary>
	/// Counts zone changes; GetUseRetryLife reports it plus one.
	/// </summary>
	private int use_retry_life = 0;
	private bool reqChangeZone = false;
	/// <summary>
	/// Set every third of a field's levels and applied together with the next area level up.
	/// </summary>
	private bool reqChangeTimeZone = false;
	private TimeZone nowTimeZone = TimeZone.NOON;
	private UnityStandardAssets.ImageEffects.ColorCorrectionCurves curves;
	/// <summary>
	/// Blocks AddLevel while a boss sequence is queued; cleared when the CHANGE_FIELD command is
	/// reached.
	/// </summary>
	private bool stopChangeZone = false;
	// カーブの色調補正用変数
	private float defCurvesSaturation = 0f;
	private float tarCurvesSaturation = 0f;
	// 空の雰囲気用変数
	private float defSkyboxThickness = 0f;
	/// <summary>
	/// Each def/tar pair holds a tween's start value, captured when the tween starts, and its
	/// target.
	/// </summary>
	private float tarSkyboxThickness = 0f;
	private Color defSkyboxSkyTint = Color.black;
	private Color tarSkyboxSkyTint = Color.black;
	private Color defSkyboxGround = Color.black;
	private Color tarSkyboxGround = Color.black;
	private float defDirLightIntensity = 0f;
	private float tarDirLightIntensity = 0f;
	private float defPointLightIntensity = 0f;
	private float tarPointLightIntensity = 0f;
	private float defReflectionIntensity = 0f;
	private float tarReflectionIntensity = 0f;

	/// <summary>
	/// The order here is the index order Load reads, so both must change together.
	/// </summary>
	public List <object> Save()
	{
		return new List<object> ()
		{
			field_id,
			field_level,
			field_area_level,
			loop_level,
			step_count,
			use_retry_life,
			nowTimeZone,
			reqChangeZone,
			reqChangeTimeZone,
		};
	}

	/// <summary>
	/// Expects the list built by Save, and Setup must have run because canvasFieldLv is used.
	/// </summary>
	public void Load(List<object> data)
	{
		field_id = (int)data [0];
		field_level = (int)data [1];
		field_area_level = (int)data [2];
		loop_level = (int)data [3];
		step_count = (int)data [4];
		use_retry_life = (int)data [5];
		if (!GameManager.Instance.IsEnding())
		{
			// The time zone was boxed as an enum by Save and is unboxed as its underlying int
			// here.
			nowTimeZone = (TimeZone)(int)data [6];
			reqChangeZone = (bool)data [7];
			reqChangeTimeZone = (bool)data [8];
			canvasFieldLv.GetChild (1).GetComponent<Text> ().text = GetAreaLevelText ();
			canvasFieldLv.GetChild (2).GetComponent<Text> ().text = GetFieldName ();
			// Rebuilds the tiles with the restored field's model.
			ChangeFieldModel();
		}
		else
		{
			// エンディングの場合はフィールド最初から
			step_count = 0;
		}
	}

	void Update()
	{
		// Wraps any tile that has scrolled to z -100 or below 300 units forward, e.g. from -100 to
		// 200.
		foreach (Transform t in fieldRoot)
		{
			if (t.position.z <= -100)
			{
				t.position += new Vector3(0f, 0f, 100 * 3);
			}
		}
	}

	string GetAreaName()
	{
		return "AREA " + (field_id + 1);
	}

	string GetAreaLevelText()
	{
		return (field_id + 1) + " - " + field_area_level;
	}

	public int GetUseRetryLife()
	{
		// Zone changes so far plus one, so it is 1 before any change.
		return use_retry_life + 1;
	}

	string GetFieldName()
	{
		if (GameData.GetLangueage() == SystemLanguage.Japanese)
		{
			return Google2u.TextList.Instance.Rows[field_id]._FIELD_TEXT_JP;
		}
		return Google2u.TextList.Instance.Rows[field_id]._FIELD_TEXT_US;
	}

	IEnumerator coStartEvent()
	{
		yield return new WaitForSeconds(2f);
		fsmFairy.SendEvent("START_EVENT");
	}

    public void Step()
    {
        // The clamp keeps the count from going negative.
        step_count = Mathf.Clamp(step_count + 1, 0, int.MaxValue);
        // Runs once per field, on the second step after Setup, a field change, or a Load during
        // the ending, all of which reset step_count to 0.
        if (step_count == 2)
        {
            var area_name = GetAreaName();
            var field_name = GetFieldName();
			var area_level = GetAreaLevelText();
			var panel_field_name = field_name;
            // During the ending the banner shows fixed messages and the level panel is blanked.
            if (GameManager.Instance.IsEnding())
            {
                area_name = GameData.GetMessage(306);
                field_name = GameData.GetMessage(307);
				panel_field_name = string.Empty;
				area_level = string.Empty;
            }

            nameRoot.gameObject.SetActive(true);
            nameRoot.GetChild(0).GetComponent<Text>().text = area_name;
            nameRoot.GetChild(1).GetComponent<Text>().text = field_name;
			canvasFieldLv.GetChild (1).GetComponent<Text> ().text = area_level;
			canvasFieldLv.GetChild (2).GetComponent<Text> ().text = panel_field_name;
            if (!GameManager.Instance.IsTutorial() && !GameManager.Instance.IsEnding())
            {
                StartCoroutine(coStartEvent());
                // Looping runs play the loop story only on the first field; the first run plays a
                // field story once per new field id, unless it is forced.
                if (loop_level > 0)
                {
                    if (field_id == 0)
                    {
                        fsmStory.FsmVariables.GetFsmInt("LOOP_VALUE").Value = loop_level;
                        fsmStory.SendEvent("LOOP_EVENT");
                    }
                }
                else
                {
                    if (GameData.GetStoryValue() < field_id || GameData.IsForceStory())
                    {
                        fsmStory.FsmVariables.GetFsmInt("FIELD_ID").Value = field_id;
                        fsmStory.SendEvent("FIELD_EVENT");
                        // Recording the id stops the same field story from playing again.
                        GameData.SetStoryValue(field_id);
                    }
                }
            }
        }
        // Each step slides every tile 40 units back over the step time; Update then wraps tiles
        // that pass -100.
        foreach (Transform t in fieldRoot)
        {
            var tween = LeanTween.moveLocalZ(t.gameObject, t.position.z - 40f, GameData.GetStepTime());
			tween.setEase(LeanTweenType.easeOutQuart);
        }
    }

    /// <summary>
    /// Resets progress, stores the scene references the other methods use, and fills in the level
    /// panel.
    /// </summary>
    public void Setup(ActorManager actorManager, UnityStandardAssets.ImageEffects.ColorCorrectionCurves curves, Transform nameRoot, Transform canvasFieldLv, PlayMakerFSM fsmCanvas, Light lightDirection, Light lightPoint, PlayMakerFSM fsmEvent, PlayMakerFSM fsmFairy)
    {
        this.field_level = 0;
        this.field_id = 0;
        this.loop_level = 0;
        this.step_count = 0;
		if (Debug.isDebugBuild && GameManager.Instance.DebugStartFieldID > 0)
		{
			field_id = GameManager.Instance.DebugStartFieldID;
		}
		
		this.actorManager = actorManager;
        this.curves = curves;
		this.nameRoot = nameRoot;
		this.canvasFieldLv = canvasFieldLv;
        this.fsmCanvas = fsmCanvas;
        this.lightDirection = lightDirection;
        this.lightPoint = lightPoint;
        this.fsmEvent = fsmEvent;
        this.fsmFairy = fsmFairy;
        // Looks up the story FSM by tag, so an object tagged storyRoot must exist when Setup runs.
        this.fsmStory = GameObject.FindGameObjectWithTag("storyRoot").GetComponent<PlayMakerFSM>();
		canvasFieldLv.GetChild (1).GetComponent<Text> ().text = GetAreaLevelText ();
		canvasFieldLv.GetChild (2).GetComponent<Text> ().text = GetFieldName ();
    }

	public int GetID()
	{
		return field_id;
	}

	public int GetLevel()
	{
		return field_level;
	}

	public int GetLoopLevel()
	{
		return loop_level;
	}

	/// <summary>
	/// Runs once per field level gained. With a change-level value of 9, levels 3, 6 and 9 request
	/// a time zone change, and level 9 also queues the boss sequence.
	/// </summary>
	public void AddLevel()
	{
		if (stopChangeZone)
		{
			return;
		}
		var totalFieldLevel = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_FIELD_CHANGE_NEED_LV]._DATA_VALUE_INT;
		field_level = Mathf.Clamp(field_level + 1, 0, int.MaxValue);
		Debug.Log("exp=" + 0 + " fieldLevel=" + field_level);
		// Every level flags a pending area change; ChangeZone applies it once the actor for this
		// level is current.
		this.reqChangeZone = true;
		if (field_level % (totalFieldLevel / 3) == 0)
		{
			this.reqChangeTimeZone = true;
		}
		if (field_level % totalFieldLevel == 0)
		{
			this.stopChangeZone = true;
			// ボスフィールド開始演出
			{
				// 追加の空白タイミング
				var addBlanks = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_BOSS_ITEM_PREV_BLANK_NUM]._DATA_VALUE_INT;
				for (int i = 0; i < addBlanks; i++)
				{
					// Only the first leading blank carries BGM_STOP.
					actorManager.Enqueue(Actor.Type.BLANK, i == 0 ? ActorManager.Command.BGM_STOP : ActorManager.Command.NONE);
				}
				actorManager.Enqueue(Actor.Type.POTION);
				// 予備動作のための空白
				addBlanks = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_BOSS_ITEM_AFTER_BLANK_NUM]._DATA_VALUE_INT;
				actorManager.Enqueue(Actor.Type.BLANK, ActorManager.Command.CUTIN_BOSS);
				// With an after-blank count of 3: the CUTIN_BOSS blank, then blanks at i 0 and 1,
				// where i 1 (3 - 2) carries BGM_BOSS. A count of 1 or less queues no BGM_BOSS
				// blank.
				for (int i = 0; i < addBlanks - 1; i++)
				{
					actorManager.Enqueue(Actor.Type.BLANK, i == Mathf.Clamp(addBlanks - 2, 0, 999) ? ActorManager.Command.BGM_BOSS : ActorManager.Command.NONE);
				}
				actorManager.Enqueue(Actor.Type.BOSS);
				// 追加の空白タイミング
				addBlanks = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_BOSS_AFTER_BLANK_NUM]._DATA_VALUE_INT;
				for (int i = 0; i < addBlanks; i++)
				{
					actorManager.Enqueue(Actor.Type.BLANK);
				}
				// The CHANGE_FIELD blank is what makes ChangeZone swap fields and clear
				// stopChangeZone.
				actorManager.Enqueue(Actor.Type.BLANK, ActorManager.Command.CHANGE_FIELD);
				addBlanks = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_FIELD_START_BLANK_NUM]._DATA_VALUE_INT;
				for (int i = 0; i < addBlanks; i++)
				{
					actorManager.Enqueue(Actor.Type.BLANK);
				}
			}
			// The id moves to the next field right away; ChangeZone later compares it with the
			// current actor's field id.
			AddID();
		}
	}

	/// <summary>
	/// Passing the last FieldData row starts the next loop at field 0.
	/// </summary>
	void AddID()
	{
		this.field_area_level = 1;
		field_id++;
		var len = Google2u.FieldData.Instance.Rows.Count;
		if (field_id >= len)
		{
			field_id = 0;
			loop_level += 1;
		}
	}

	/// <summary>
	/// Called for the current actor. It applies that actor's command and then either changes the
	/// field or raises the area level. It returns true only when the field changed and the current
	/// actor already belongs to the new field id.
	/// </summary>
	public bool ChangeZone()
	{
		var command = actorManager.GetCurrentCommand();
		var changeZone = false;
		var isRestart = false;
		switch (command)
		{
			case ActorManager.Command.BGM_STOP:
				Music.Stop();
				break;
			case ActorManager.Command.CUTIN_BOSS:
				fsmCanvas.SendEvent("BOSS_APPEAR_EVENT");
				break;
			case ActorManager.Command.BGM_BOSS:
				var bossGroupID = ActorGroup.GetBossGroupID(field_id);
				GameManager.Instance.PlayBGM(GetBGM(bossGroupID, true));
				// Runs when the BGM_BOSS blank is reached; what ClearCount resets is up to
				// ActorManager.
				actorManager.ClearCount();
				break;
			case ActorManager.Command.CHANGE_FIELD:
				// ボス出現ストップ停止
				this.stopChangeZone = false;
				changeZone = true;
				break;
		}
		int actorFieldLevel = actorManager.GetCurrentFieldLevel();
		if (changeZone)
		{
			// きりかえ
			Transform expBar = canvasFieldLv.GetChild(0);
			// Empties the experience bar by scaling its width to zero.
			expBar.transform.localScale = new Vector3(0f, 1f, 0f);
			use_retry_life = Mathf.Clamp(use_retry_life + 1, 0, int.MaxValue);
			int actor_field_id = actorManager.GetCurrentFieldID();
			// The models are swapped only if the current actor already belongs to the new field
			// id.
			if (actor_field_id == this.field_id)
			{
				isRestart = true;
				StartCoroutine(coChangeField(actor_field_id));
			}
			reqChangeZone = false;
			reqChangeTimeZone = false;
		}
		else if (!this.stopChangeZone && reqChangeZone && field_level == actorFieldLevel)
		{
			reqChangeZone = false;
			Transform expBar = canvasFieldLv.GetChild(0);
			expBar.transform.localScale = new Vector3(0f, 1f, 0f);
			use_retry_life = Mathf.Clamp(use_retry_life + 1, 0, int.MaxValue);
			fsmEvent.SendEvent("FIELDLVUP_EVENT");
			this.field_area_level = Mathf.Clamp(field_area_level + 1, 0, int.MaxValue);
			canvasFieldLv.GetChild(1).GetComponent<Text>().text = GetAreaLevelText();
			if (reqChangeTimeZone)
			{
				reqChangeTimeZone = false;
				// ライトきりかえ
				switch (nowTimeZone)
				{
					case TimeZone.NOON:
						nowTimeZone = TimeZone.EVENING;
						break;
					case TimeZone.EVENING:
						nowTimeZone = TimeZone.NIGHT;
						break;
					case TimeZone.NIGHT:
						nowTimeZone = TimeZone.NOON;
						break;
				}
				StartChangeLight(nowTimeZone);
			}
		}
		return isRestart;
	}

	public void StartChangeLight()
	{
		StartChangeLight(nowTimeZone);
	}

	/// <summary>
	/// Keeps the tile positions, destroys the old tiles, and places a prefab whose name matches the
	/// field's model name at each kept position.
	/// </summary>
	private void ChangeFieldModel()
	{
		List<Vector3> posis = new List<Vector3>();
		foreach(Transform t in fieldRoot)
		{
			posis.Add(t.position);
			Destroy(t.gameObject);
		}
		var modelName = Google2u.FieldData.Instance.Rows[field_id]._MODEL_NAME;
		foreach(Vector3 v in posis)
		{
			// モデル変更
			GameObject prefab = prefabFields.Find(x => x.name == modelName);
			GameObject tile = GameObject.Instantiate(prefab, v, Quaternion.identity) as GameObject;
			tile.transform.SetParent(fieldRoot);
		}
	}

	/// <summary>
	/// Starts the colour and light tweens, music and banner reset, then waits 0.3 s before swapping
	/// the models.
	/// </summary>
	IEnumerator coChangeField(int actor_field_id)
	{
		Debug.Log("field_id=" + actor_field_id);
		StartChangeCurves();
		// フィールド変更演出
		fsmCanvas.SendEvent("F_CHANGE_EVENT");
		GameManager.Instance.PlayBGM(GetBGM(actor_field_id));
		// Each new field starts at noon.
		nowTimeZone = TimeZone.NOON;
		StartChangeLight(nowTimeZone);
		// Lets Step show the name banner again on the field's second step.
		step_count = 0;
		yield return new WaitForSeconds(0.3f);
        ChangeFieldModel();
    }

	/// <summary>
	/// For example, a row whose BGM id is 4 gives "BGM4".
	/// </summary>
	public string GetBGM(int id, bool isBoss = false)
	{
        var row = Google2u.FieldData.Instance.Rows[id];
        var bgmID = 0;
        if (isBoss)
        {
            bgmID = row._BOSS_BGM_ID;
        }
        else
        {
            bgmID = row._BGM_ID;
        }
        return "BGM" + bgmID;
    }

	/// <summary>
	/// Fades in the Fade image found beside the main canvas over 4 s; setUseEstimatedTime makes the
	/// tween ignore the time scale.
	/// </summary>
	public void StartChangeWhiteOut()
	{
		var fade = GameObject.FindGameObjectWithTag ("mainCanvas").transform.parent.FindChild ("Fade").GetComponent<Image> ();
		fade.gameObject.SetActive (true);
		var rect = fade.GetComponent<RectTransform> ();
		var tween = LeanTween.alpha (rect, 1f, 4f);
		tween.setEase (LeanTweenType.easeOutQuart);
		tween.setUseEstimatedTime (true);
	}

	/// <summary>
	/// Tweens camera saturation from its current value to the field's value over 3 s, with
	/// updateHandlerCurves applying each step.
	/// </summary>
	private void StartChangeCurves()
	{
		defCurvesSaturation = curves.saturation;
		tarCurvesSaturation = Google2u.FieldData.Instance.Rows[field_id]._CAMERA_SATURATION;
		var tween = LeanTween.value(this.gameObject, 0f, 1f, 3f);
		tween.setEase(LeanTweenType.easeOutQuart);
		tween.setOnUpdate(updateHandlerCurves);
	}

	private void updateHandlerCurves(float value)
	{
		curves.saturation = (defCurvesSaturation + (tarCurvesSaturation - defCurvesSaturation) * value);
	}

	/// <summary>
	/// Sets targets from the field row and the main game data for the given zone, captures the
	/// current values as starts, and tweens between them over 3 s.
	/// </summary>
	private void StartChangeLight(TimeZone zone)
	{
		Color color;
		var row = Google2u.FieldData.Instance.Rows[field_id];
		switch (zone)
		{
			case TimeZone.NOON:
				tarSkyboxThickness = row._SKYBOX_AT_MORNING;
				ColorUtility.TryParseHtmlString(row._SKYBOX_SKY_COLOR_MORNING, out color);
				tarSkyboxSkyTint = color;
				ColorUtility.TryParseHtmlString(row._SKYBOX_GROUND_COLOR_MORNING, out color);
				tarSkyboxGround = color;
				tarDirLightIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_DIRECTIONAL_LIGHT_INTENSITY_NOON]._DATA_VALUE_FLOAT;
				tarPointLightIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_POINT_LIGHT_INTENSITY_NOON]._DATA_VALUE_FLOAT;
				tarReflectionIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_REFRECTION_INTENSITY_NOON]._DATA_VALUE_FLOAT;
				break;
			case TimeZone.EVENING:
				tarSkyboxThickness = row._SKYBOX_AT_EVENING;
				ColorUtility.TryParseHtmlString(row._SKYBOX_SKY_COLOR_EVENING, out color);
				tarSkyboxSkyTint = color;
				ColorUtility.TryParseHtmlString(row._SKYBOX_GROUND_COLOR_EVENING, out color);
				tarSkyboxGround = color;
				tarDirLightIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_DIRECTIONAL_LIGHT_INTENSITY_EVENING]._DATA_VALUE_FLOAT;
				tarPointLightIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_POINT_LIGHT_INTENSITY_EVENING]._DATA_VALUE_FLOAT;
				tarReflectionIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_REFRECTION_INTENSITY_EVENING]._DATA_VALUE_FLOAT;
				break;
			case TimeZone.NIGHT:
				tarSkyboxThickness = row._SKYBOX_AT_NIGHT;
				ColorUtility.TryParseHtmlString(row._SKYBOX_SKY_COLOR_NIGHT, out color);
				tarSkyboxSkyTint = color;
				ColorUtility.TryParseHtmlString(row._SKYBOX_GROUND_COLOR_NIGHT, out color);
				tarSkyboxGround = color;
				tarDirLightIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_DIRECTIONAL_LIGHT_INTENSITY_NIGHT]._DATA_VALUE_FLOAT;
				tarPointLightIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_POINT_LIGHT_INTENSITY_NIGHT]._DATA_VALUE_FLOAT;
				tarReflectionIntensity = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_REFRECTION_INTENSITY_NIGHT]._DATA_VALUE_FLOAT;
				break;
		}
		// フィールドによるライトの色味変化分
		tarPointLightIntensity += row._POINTLIGHT_INTENSITY_ADD;

		if (GameManager.Instance.IsEnding())
		{
			// During the ending the directional light colour is darkened at once, not tweened, and
			// the point light target is fixed at 2.
			var dark = 64f / 255f;
			lightDirection.color = new Color(dark, dark, dark, 1f);
			tarPointLightIntensity = 2f;
		}
		// Starting from the current values lets a new tween carry on smoothly from wherever an
		// earlier one stopped.
		var material = RenderSettings.skybox;
		defSkyboxThickness = material.GetFloat("_AtmosphereThickness");
		defSkyboxSkyTint = material.GetColor("_SkyTint");
		defSkyboxGround = material.GetColor("_GroundColor");
		defDirLightIntensity = lightDirection.intensity;
		defPointLightIntensity = lightPoint.intensity;
		defReflectionIntensity = RenderSettings.reflectionIntensity;
		var tween = LeanTween.value(this.gameObject, 0f, 1f, 3f);
		tween.setEase(LeanTweenType.easeOutQuart);
		tween.setOnUpdate(updateHandlerLight);
	}

	/// <summary>
	/// Linear blend by the eased value; e.g. a start of 1.0, a target of 0.4 and a value of 0.5
	/// give 0.7.
	/// </summary>
	private void updateHandlerLight(float value)
	{
		var material = RenderSettings.skybox;
		material.SetFloat("_AtmosphereThickness", (defSkyboxThickness + (tarSkyboxThickness - defSkyboxThickness) * value));
		material.SetColor("_SkyTint", (defSkyboxSkyTint + (tarSkyboxSkyTint - defSkyboxSkyTint) * value));
		material.SetColor("_GroundColor", (defSkyboxGround + (tarSkyboxGround - defSkyboxGround) * value));
		lightDirection.intensity = (defDirLightIntensity + (tarDirLightIntensity - defDirLightIntensity) * value);
		lightPoint.intensity = (defPointLightIntensity + (tarPointLightIntensity - defPointLightIntensity) * value);
		RenderSettings.reflectionIntensity = (defReflectionIntensity + (tarReflectionIntensity - defReflectionIntensity) * value);
	}
}
