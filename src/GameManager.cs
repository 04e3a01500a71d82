/*
 * Runs one play session of a step-based run: Awake finds the scene UI, reads stat caps from
 * MainGameData, restores the run saved under the "break" key in ObscuredPrefs or starts a fresh
 * one, queues the first actors and calls CheckCurrent. Each turn goes Step, then coStepWait, which
 * applies the step's damage, then CheckCurrent, which starts a coroutine for the current actor;
 * those coroutines, a successful slash and the treasure buttons call Step again. The private state
 * field gates input: swipes attack only in WAIT, and item coroutines hold in ITEM_WAIT until a tap
 * on the item releases them. Player stats are computed on demand from GameData base values,
 * equipment, level-up bonuses, gem coefficients and skill ratios, each clamped to its table cap.
 * When HP reaches zero, or the end countdown finishes, GameEnd deletes the save and runs
 * updateResult, then updateExpMeter, to build the score, level-up and ranking screens before
 * ChangeScene fades to the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityStandardAssets.ImageEffects;
using MiniJSON;
using Google2u;
using LitJson;
using HutongGames.PlayMaker;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine.EventSystems;

/// <summary>
/// Singleton component on the same object as ActorManager and FieldManager, which Awake fetches
/// with GetComponent on this object.
/// </summary>
public class GameManager : SingletonMonoBehaviour<GameManager>
{
	/// <summary>
	/// Debug switches that take effect only when Debug.isDebugBuild is true: debugImmortal refills
	/// HP every frame in Update, debugStartHp1 makes GetHPMax return 1 and sets loaded HP to 1, and
	/// debugStrongAtk or debugAtk1 replace the result of GetAtk.
	/// </summary>
	public bool debugImmortal;
	public bool debugStrongAtk;
	public bool debugAtk1;
	public bool debugStartHp1;
	public bool debugAlwaysFood = false;
	public int DebugStartFieldID;
	public Actor.EnemyType debugForceEnemyType = Actor.EnemyType.NONE;
	public int DebugForceEnemyID = -1;

	ColorCorrectionCurves curves;
	Text textDamage;
	Text textHeal;
	PlayMakerFSM fsmCanvas;
	/// <summary>
	/// canvasShop, canvasResult, canvasResultWindow, canvasSkillUp and resultButton stay null until
	/// updateResult instantiates the result prefabs, so PushShop, PushRetry and the result
	/// coroutines depend on that having run.
	/// </summary>
	Transform canvasShop;
	Transform canvasResult;
	Transform canvasResultWindow;
	Transform canvasSkillUp;
	Transform canvasLevelPoint;
	Transform canvasFieldLv;
	Transform resultButton;

	PlayMakerFSM fsmHPBase;
	Transform canvasHPAlert;
	Transform canvasNpcWindow;
	Transform statusRoot;
	RectTransform canvasTreasure;
	RectTransform meterHP;
	RectTransform meterHPDamage;
	RectTransform meterStamina;
	RectTransform rectSTBase;
	RectTransform rectHPBase;
	Text textHP;
	Text textExp;

	public SkillManager skillManager;
	FieldManager fieldManager;
	ActorManager actorManager;
	public NpcManager npcManager;
	public ResultManager resultManager;
	public ComboManager comboManager = null;

	Light lightDirection;
	Light lightPoint;
	Image imageWeapon;

	PlayMakerFSM fsmWeapon;
	PlayMakerFSM fsmEventMessage;
	PlayMakerFSM fsmTreasure;
	PlayMakerFSM fsmNpcResult;
	PlayMakerFSM fsmFairy;

	/// <summary>
	/// Turn phase shared by the coroutines and touch handlers: WAIT allows attacks, STEP is set
	/// while moving or waiting out a blank or NPC, ITEM_WAIT holds a potion or treasure until the
	/// item is tapped, and ITEM_AFTER_WAIT and NPC_WAIT block attacks while item and NPC windows
	/// are open.
	/// </summary>
	[SerializeField] State state;
	bool isGameEnd;
	bool isGamePause;
	bool isTutorialEnd;
	bool isEnding;
	bool isClear;
	/// <summary>
	/// Set by Load so that CheckCurrent treats the first zone change after a restore as part of
	/// loading and not as an area clear.
	/// </summary>
	bool reqLoadField;

	 /// <summary>
	 /// Current HP and stamina, plus the stamina regeneration state: staminaTimer is the delay left
	 /// before regeneration and staminaHeal the per-second rate set in UseStamina; staminaAdd is
	 /// the stamina bonus from NPCs and level-ups.
	 /// </summary>
	 float hp;
	 float stamina;
	 float staminaTimer;
	 float staminaHeal;
	 float staminaAdd;

	 /// <summary>
	 /// Flat bonuses added before the gem coefficient in GetHPMax, GetAtk, GetDef and GetHeal; all
	 /// are saved with the run.
	 /// </summary>
	 float add_hp;
	 float add_atk;
	 float add_def;
	 float add_heal;

	 /// <summary>
	 /// Number of level-up picks per stat, starting at 1; each pick adds base plus coefficient
	 /// times this count, so later picks give more.
	 /// </summary>
	 int add_level_atk;
	 int add_level_def;
	 int add_level_heal;
	 int add_level_stamina;
	 /// <summary>
	 /// exp is progress toward the next field level and is reset in AddExp; totalExp is the run's
	 /// score total shown in textExp; level_point is granted by food in coUseFood and spent one per
	 /// PushLevelUp call.
	 /// </summary>
	 int exp;
	 int totalExp;
	 int treasureCount;
	 int level_point;

	/// <summary>
	/// Caps read from MainGameData in Awake; every stat getter clamps its result to one of these.
	/// </summary>
	int hpMax;
	float staminaMax;
	float atkMax;
	float defMax;
	float healMax;

	/// <summary>
	/// The four equipped slots; Save stores their uids in the order weapon, armor, ring, ring2, and
	/// Load reads them back by those indexes.
	/// </summary>
	Equip equip_weapon;
	Equip equip_armor;
	Equip equip_ring;
	Equip equip_ring2;

	/// <summary>
	/// drop_equip is the candidate item shown in the treasure window, equipped only by
	/// PushTreasureR; touchFlag is set by the first long drag and cleared on finger up, so one drag
	/// yields one slash.
	/// </summary>
	Equip drop_equip;
	bool touchFlag;

	Transform canvasTouchGuide;
	/// <summary>
	/// Music volume saved on pause and restored on unpause.
	/// </summary>
	float bgmVolumePrePause;
	/// <summary>
	/// Set by Damage when HP reaches 0; updateResult picks the fairy tip from it.
	/// </summary>
	public DamageSource deathSource;
	/// <summary>
	/// Final score computed in updateResult and reused by updateExpMeter for the rank panel.
	/// </summary>
	int allExp;
	bool isNewRecord;

	string newLeagueName = string.Empty;
	/// <summary>
	/// The enumerator is kept alongside the Coroutine because updateExpMeter reads its Current
	/// value as the ranking reply once the Coroutine has finished.
	/// </summary>
	IEnumerator coSendRankingEnum;
	Coroutine coSendRanking;
	Coroutine coNewLeaguDownload;

	/// <summary>
	/// reqLeageUp makes coChangeScene save the new league and show its window; reqNpcStep releases
	/// the wait in coStepNpc; reqTrushHeal makes coStepTreasure heal when the old item is kept.
	/// </summary>
	bool reqLeageUp;
	bool reqNpcStep;
	bool reqTrushHeal;
	string bgm=string.Empty;
	/// <summary>
	/// Item coroutine currently running; stab taps and swipes stop it.
	/// </summary>
	Coroutine coUse;
	/// <summary>
	/// Set by EndRequest; while reqEnd is set IsGamePause reports true, Step returns early and
	/// Update counts endTimer down.
	/// </summary>
	float endTimer = 0;
	bool reqEnd = false;

	/// <summary>
	/// Cause of damage: STEP is the per-step drain and skips the damage popup; the others pick a
	/// fairy tip in updateResult, and STEP falls through to the common tips.
	/// </summary>
	public enum DamageSource
	{
		STEP,
		ARROW,
		FAST_ENEMY,
		NORMAL_ENEMY,
		BOMB,
		SHIELD_1,
		SHIELD_3,
		SHIELD_8,
		MOVE,
		DIVIDE,
		BUFFER,
	}

	enum State
	{
		WAIT,
		STEP,
		ATTACK,
		ITEM_AFTER_WAIT,
		ITEM_WAIT,
		NPC_WAIT,
	}

	/// <summary>
	/// セーブデータ。一度シリアライズする可能性があるので、プロパティは使わず、プロパティごとにフィールドを作ります
	/// 判定用文字列break
	/// </summary>
	public class SaveData
	{
		public double hp;			//hp
		public double stamina;			//stamina
		public double stamina_timer;		//stamina_timer
		public double stamina_heal;		//stamina_heal
		public double add_hp;			//add_hp
		public double add_stamina;	//add_stamina
		public double add_atk;			//add_atk
		public double add_def;			//add_def
		public double add_heal;			//add_heal

		public int add_level_atk;		//add_level_atk
		public int add_level_def;		//add_level_def
		public int add_level_heal;	//add_level_heal
		public int add_level_stamina;	//add_level_stamina

		public int exp;				//exp
		public int exp_total;			//exp_total
		public int treasure_count;		//treasure_count

		public string bgm;				//bgm		
		public List<int> equip;		//equip[0-3]
		public List<int> combo;		//combo[0-1.1-2,2-3]

		public List<int> npc;			//npc[0(COMMON_ID),1(MEAT_ID),2(MEAT_IDで肉を食べたらMEAT_ID+1)]
		public string npcMeatIDs;

		/// <summary>
		/// Each manager's own Save output is stored as is and handed back to its Load, so this
		/// class does not read these lists; Save and Load here must fill and read the same fields.
		/// </summary>
		public List<object> field;		//field[](多次元）

		public List<SkillManager.SaveData> skill;

		public List<int> actor_manager;		//actor_manager[0(CURRENT),1(CURRENT_COUNT)]
		public List<ActorManager.QueueData> actor_queue;
				//actor_queue[0](connt),[1](values[0]),[2](values[1])
		public List<List<object>> actors;	//actors[0](type)	--OTHER--- [2](index),[3](value)---ARROW--- [2]start_dir[3]end_dir[4]speed	
	}

	private void Awake()
	{
		// Set up before any GameData call in the rest of Awake.
		SingletonMonoBehaviour<GlobalManager>.Instance.Setup();
		// isEnding forces isTutorialEnd true, so an ending run is never treated as the tutorial;
		// isTutorialEnd keeps the value read here for the whole session even though the flag is
		// stored as ended just below.
		isEnding = GameData.IsEnding();
		isTutorialEnd = GameData.IsTutorialEnd() || isEnding;
		GameData.SetTutorialEnd(true);//チュートリアルのプレイが終わった＝今後表示しなくて大丈夫という事

		RenderSettings.skybox = new Material(RenderSettings.skybox);//Skyboxを上書き回避

		//select components
		textDamage = GameObject.FindGameObjectWithTag("damagePoint").GetComponent<Text>();
		textHeal = GameObject.FindGameObjectWithTag("healPoint").GetComponent<Text>();
		textDamage.gameObject.SetActive(false);
		textHeal.gameObject.SetActive(false);

		GameObject maincanvas = GameObject.FindGameObjectWithTag ("mainCanvas");
		Transform hpBase = maincanvas.transform.FindChild ("HP_Base");
		Transform stBase = maincanvas.transform.FindChild ("ST_Base");
		Transform scorePlate = maincanvas.transform.FindChild ("Score_Plate");
		canvasHPAlert = hpBase.FindChild ("HpAlert");
		canvasHPAlert.gameObject.SetActive (false);
		statusRoot=maincanvas.transform.FindChild ("Status_Root");
		canvasTouchGuide = maincanvas.transform.FindChild ("TouchGuide_Root");
		canvasTouchGuide.gameObject.SetActive(false);

		canvasLevelPoint = maincanvas.transform.FindChild ("LevelPoint_Window");
		canvasNpcWindow = maincanvas.transform.FindChild ("Npc_Window");
		fsmNpcResult = maincanvas.transform.FindChild ("NpcResult_Root").GetComponent<PlayMakerFSM> ();
		canvasNpcWindow.gameObject.SetActive (false);
		fsmNpcResult.gameObject.SetActive (false);

		// Caps for HP, stamina, attack, defense and heal; the float fields take their values from
		// integer cells.
		hpMax =MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_HP_MAX]._DATA_VALUE_INT;
		staminaMax =MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_STAMINA_MAX]._DATA_VALUE_INT;
		atkMax =MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_ATK_MAX]._DATA_VALUE_INT;
		defMax =MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_DEF_MAX]._DATA_VALUE_INT;
		healMax =MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_HEAL_MAX]._DATA_VALUE_INT;

		rectHPBase = hpBase.gameObject.GetComponent<RectTransform> ();
		rectSTBase = stBase.gameObject.GetComponent<RectTransform> ();
		// stBase child 0 is the stamina bar; below, hpBase children 1, 2 and 3 are the lagging
		// damage bar, the HP bar and the HP text, so reordering those children breaks the meters.
		meterStamina = stBase.GetChild (0).gameObject.GetComponent<RectTransform> ();

		fsmEventMessage = GameObject.FindGameObjectWithTag ("canvasEventMessage").GetComponent<PlayMakerFSM> ();
		fsmFairy = GameObject.FindGameObjectWithTag ("fairyRoot").GetComponent<PlayMakerFSM> ();
		fsmHPBase = hpBase.gameObject.GetComponent<PlayMakerFSM> ();
		meterHPDamage = hpBase.GetChild (1).gameObject.GetComponent<RectTransform> ();
		canvasTreasure = maincanvas.transform.FindChild ("Treasure_Window").GetComponent<RectTransform> ();
		fsmTreasure = canvasTreasure.GetComponent<PlayMakerFSM> ();

		curves = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ColorCorrectionCurves>();

		meterHP = hpBase.GetChild (2).gameObject.GetComponent<RectTransform> ();
		textHP = hpBase.GetChild (3).gameObject.GetComponent<Text> ();
		textExp = scorePlate.GetChild (0).gameObject.GetComponent<Text> ();
		textExp.text = "0";

		fsmCanvas = maincanvas.GetComponent<PlayMakerFSM>();

		actorManager = this.GetComponent<ActorManager> ();
		// ActorManager is set up here before FieldManager.Setup receives it further down.
		actorManager.Setup (fsmEventMessage);
		fieldManager = this.GetComponent<FieldManager> ();
		skillManager = new SkillManager ();
		resultManager = new ResultManager ();
		npcManager = new NpcManager ();
		comboManager = new ComboManager (GameObject.FindGameObjectWithTag ("comboRoot").transform, fsmFairy);

		//setup    After actorManager

		add_hp = 0;
		hp = GetHPMax ();
		stamina = GetStaminaMax ();
		exp = 0;
		totalExp = 0;
		treasureCount = 0;

		add_atk = 0;
		add_def = 0;
		add_heal = 0;

		// Counters start at 1, so the first level-up of a stat adds base plus one coefficient.
		add_level_atk = 1;
		add_level_def = 1;
		add_level_heal = 1;
		add_level_stamina = 1;

		// Default equipment with uid 0 in every slot; Load replaces it.
		equip_weapon = new Equip (Equip.Type.WEAPON, 0);
		equip_armor = new Equip (Equip.Type.ARMOR, 0);
		equip_ring = new Equip (Equip.Type.RING, 0);
		equip_ring2 = new Equip (Equip.Type.RING2, 0);

		Transform canvasPlayer = GameObject.FindGameObjectWithTag ("canvasPlayer").transform;
		imageWeapon = canvasPlayer.GetChild (0).GetChild(0).GetComponent<Image> ();
		fsmWeapon = imageWeapon.GetComponent<PlayMakerFSM> ();

		Transform tLight = GameObject.FindGameObjectWithTag ("Lights").transform;
		lightDirection = tLight.GetChild (0).GetComponent<Light> ();
		lightPoint = tLight.GetChild (1).GetComponent<Light> ();

		Transform fieldNamePlate = maincanvas.transform.FindChild("FieldName_Root").transform;
		canvasFieldLv = maincanvas.transform.FindChild("FieldLv_Plate").transform;
		fieldManager.Setup(actorManager, curves, fieldNamePlate, canvasFieldLv, fsmCanvas, lightDirection, lightPoint, fsmEventMessage, fsmFairy);
		fieldNamePlate.gameObject.SetActive(false);

		//-----------------
		SetFinger();

		// The "break" key holds the saved run as JSON; its presence decides between Load and
		// NonLoad, and the same value decides the early save at the end of Awake.
		bool isLoad=ObscuredPrefs.HasKey("break");
		if (isLoad) {
			Load ();
		} else {
			NonLoad ();
		}
		fieldManager.StartChangeLight();

		// Runs after Load so the status plate shows the restored stats.
		UpdateStatusPlate (statusRoot,true,false);
		// With a save present in a normal run, CreateFirstActors returns before enqueueing or
		// calling CreateAll; tutorial and ending runs queue their scripted events either way.
		CreateFirstActors ();
		//Complete  all       Stage Check
		CheckCurrent ();
		//--------------------
		if (isLoad == false) {
			Save ();
		}
	}

	private void Load()
	{
		// The JSON must match the SaveData shape written by Save; the doubles are cast back to
		// float.
		string strJson = ObscuredPrefs.GetString ("break");
		SaveData data = JsonMapper.ToObject<SaveData> (strJson);

		hp = (float)data.hp;
		if (Debug.isDebugBuild && debugStartHp1) {
			hp = 1;
		}
		stamina = (float)data.stamina;
		staminaHeal = (float)data.stamina_heal;
		staminaTimer = (float)data.stamina_timer;
		treasureCount = data.treasure_count;
		bgm = data.bgm;

		add_hp = (float)data.add_hp;
		staminaAdd = (float)data.add_stamina;
		add_atk = (float)data.add_atk;
		add_def = (float)data.add_def;
		add_heal = (float)data.add_heal;
		add_level_atk = data.add_level_atk;
		add_level_def = data.add_level_def;
		add_level_heal = data.add_level_heal;
		add_level_stamina = data.add_level_stamina;
		exp = data.exp;
		totalExp = data.exp_total;

		// Equipment is rebuilt from the stored uids at fixed indexes 0 to 3, the order Save writes
		// them.
		equip_weapon = new Equip(Equip.Type.WEAPON,data.equip [0]);
		equip_armor = new Equip(Equip.Type.ARMOR,data.equip [1]);
		equip_ring = new Equip(Equip.Type.RING,data.equip [2]);
		equip_ring2 = new Equip(Equip.Type.RING2,data.equip [3]);
		comboManager.Load (data.combo);
		skillManager.Load (data.skill);

		fieldManager.Load (data.field);
		npcManager.Load (data.npc, data.npcMeatIDs);
		actorManager.Load (data.actor_manager, data.actor_queue, data.actors);

		// Rebuilds the field-level bar: exp 30 with needExp 120 gives 0.25; the clamp keeps a
		// value past the requirement at a full bar.
		int field_level=fieldManager.GetLevel ();
		int needExp=GetNeedNextLevelExp (field_level);
		float per=(float)exp / needExp;
		per=Mathf.Clamp (per, 0, 1);
		canvasFieldLv.GetChild (0).transform.localScale = new Vector3 (per, 1, 0);
		textExp.text = totalExp.ToString ();

		imageWeapon.sprite = equip_weapon.sprite;

		UpdateHPMeter ();
		// The lagging damage bar snaps to the HP bar so no drain animation plays on load.
		meterHPDamage.localScale = meterHP.localScale;
		UpdateStaminaMeter ();
		PlayBGM (bgm);
		//---
		if (IsEnding ()) {
			GameObject pauseRoot	=GameObject.FindGameObjectWithTag ("pauseRoot");
			pauseRoot.SetActive (false);
			PlayBGM (fieldManager.GetBGM ( fieldManager.GetID (), false));
		}
		// Tells CheckCurrent that the next zone change comes from restoring, so it is neither
		// counted as an area clear nor saved.
		reqLoadField = true;
	}

	private void NonLoad()
	{
		// A fresh run hides the pause root and plays the current field's BGM.
		GameObject pauseRoot	=GameObject.FindGameObjectWithTag ("pauseRoot");
		pauseRoot.SetActive (false);
		PlayBGM (fieldManager.GetBGM (fieldManager.GetID () ,false));
	}

	private void Save()
	{
		// Tutorial runs never write the "break" key.
		if (IsTutorial ()) {
			return;
		}

		SaveData data = new SaveData ();
		data.hp = hp;
		data.stamina = stamina;
		data.stamina_heal = staminaHeal;
		data.stamina_timer = staminaTimer;
		data.treasure_count = treasureCount;
		data.bgm = bgm;

		data.add_hp = add_hp;
		data.add_stamina = staminaAdd;
		data.add_atk = add_atk;
		data.add_def = add_def;
		data.add_heal = add_heal;

		data.add_level_atk = add_level_atk;
		data.add_level_def = add_level_def;
		data.add_level_heal = add_level_heal;
		data.add_level_stamina = add_level_stamina;
		data.exp = exp;
		data.exp_total = totalExp;

		// This order must match the indexes Load reads.
		List<int> equip = new List<int> ();
		equip.Add (equip_weapon.uid);
		equip.Add (equip_armor.uid);
		equip.Add (equip_ring.uid);
		equip.Add (equip_ring2.uid);
		data.equip = equip;

		data.combo = comboManager.Save ();
		// NpcManager returns the NPC list and writes the meat IDs straight into data through the
		// out parameter.
		data.npc=npcManager.Save (out data.npcMeatIDs);
		data.field = fieldManager.Save ();
		data.skill = skillManager.Save ();

		data.actor_manager = actorManager.Save ();
		data.actor_queue=actorManager.SaveQueue ();
		data.actors=actorManager.SaveActors ();
		//---
		var strJson=JsonMapper.ToJson(data);
		ObscuredPrefs.SetString("break",strJson);
	}
	//-------------


	private void EnqueueSpecialStage(int eventID,int eventLen,int textID)
	{
		// Maps a scripted event ID to an actor type: 0, 9 and 12 make blanks, with 9 and 12 also
		// carrying the command that ends the tutorial or the ending; any ID not listed becomes an
		// enemy.
		ActorManager.Command command = ActorManager.Command.NONE;
		Actor.Type type;
		switch (eventID) {
		case 0://BLANK
			type = Actor.Type.BLANK;
			break;
		case 9://TUTORIAL EVENT
			type = Actor.Type.BLANK;
			command = ActorManager.Command.TUTORIAL_END;
			break;
		case 12://ENDING EVENT
			type = Actor.Type.BLANK;
			command = ActorManager.Command.ENDING_END;
			break;
		case 1://TREASURE
			type= Actor.Type.TREASURE;
			break;
		case 2://NPC
			type= Actor.Type.NPC;
			break;
		case 3://ARROW
			type= Actor.Type.ARROW;
			break;
		case 11://POTION
			type= Actor.Type.POTION;
			break;
		default:
			type = Actor.Type.ENEMY;
			break;
		}
		// Queues eventLen copies and passes textID on the first only, so the fairy text shows once
		// per event, since CheckCurrent shows it only for IDs above 0.
		for(int j=0;j<eventLen;j++){
			actorManager.Enqueue (type, command,j==0 ? textID : 0,eventID );
		}
	}

	/// <summary>
	/// Tutorial and ending runs queue every row of their tables in order; a fresh normal run queues
	/// INT_FIELD_START_BLANK_NUM blanks and then one enemy, for example 3 blanks then an enemy.
	/// </summary>
	private void CreateFirstActors()//for Load and Start
	{
		if (IsTutorial ()) {
			foreach(var data in Google2u.TutorialData.Instance.Rows){
				EnqueueSpecialStage (data._EVENT_ID, data._EVENT_LEN, data._TEXT_ID);
			}		
		} else if(IsEnding ()){
			foreach(var data in Google2u.EndingData.Instance.Rows){
				EnqueueSpecialStage (data._EVENT_ID, data._EVENT_LEN, data._TEXT_ID);
			}		
	}else {
			if (ObscuredPrefs.HasKey ("break")) {
				return;
			}
			int len = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_FIELD_START_BLANK_NUM]._DATA_VALUE_INT;
			for (int i = 0; i < len; i++) {
				actorManager.Enqueue (Actor.Type.BLANK, ActorManager.Command.NONE, 0, 0);
			}
			actorManager.Enqueue (Actor.Type.ENEMY, ActorManager.Command.NONE, 0, 0);
		}
		//----
		actorManager.CreateAll ();
	}

	//subFunction
	void Start () {
		//-----
		string league=ObscuredPrefs.GetString ("league");
		// Downloads the HIGH ranking for the stored league only when the Ranking cache holds no
		// list for it.
		var data=SingletonMonoBehaviour<Ranking>.Instance.GetCache(Ranking.NodeType.HIGH,league) as List<object>;
		if (data == null) {
			var coroutine = SingletonMonoBehaviour<Ranking>.Instance.CoDownloadRanking (Ranking.NodeType.HIGH, league);
			StartCoroutine (coroutine);	
		}
	}

	void UpdateHPMeter()
	{
		// Scales the HP bar's x to hp over max; 50 of 200 gives 0.25.
		var scale = meterHP.localScale;
		scale.x = hp / GetHPMax ();
		meterHP.localScale=scale;
	}

	public void UseSkill (int button_id)
	{
		// Counts the use for achievements, then runs SkillManager's coroutine on this component,
		// since SkillManager is created with new in Awake.
		AchievementManager.SkillUse ();
		StartCoroutine (skillManager.coUse(button_id));
	}

	public bool CanAttack ()
	{
		// Swipes attack only when IsGamePause is false and the turn is in WAIT.
		if (IsGamePause ()) {
			return false;
		}
		if (state!=State.WAIT) {
			return false;
		}
		return true;
	}

	void Update()
	{
		// Pause stops everything here, including the end countdown.
		if(isGamePause){
			return;
		}
		// After EndRequest, counts 2 seconds of unpaused time; then it records the area clear and
		// either plays the story's ending event, when story progress is below the field count or
		// story is forced, or calls GameEnd(true).
		if (reqEnd) {
			endTimer -= Time.deltaTime;
			if (endTimer <= 0) {
				AchievementManager.AreaClear (10);

				int maxField=FieldData.Instance.Rows.Count;
				if(GameData.GetStoryValue()<maxField || GameData.IsForceStory()){
					var fsm=GameObject.FindGameObjectWithTag ("storyRoot").GetComponent<PlayMakerFSM> ();
					fsm.SendEvent ("ENDING_EVENT");
					// Story progress is set to the field count, so without the force flag the
					// ending event plays once.
					GameData.SetStoryValue (maxField);
				} else {
					SingletonMonoBehaviour<GameManager>.Instance.GameEnd (true);
				}
				reqEnd = false;
			}
		}

		// Debug immortality refills HP every frame.
		if(Debug.isDebugBuild && debugImmortal){
			hp =  GetHPMax();
		}
		// The alert shows while HP is at or below this fraction of max, for example at 30 or less
		// with a coefficient of 0.3 and a max of 100.
		float pinchRate=MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_HP_ALERT_COEF]._DATA_VALUE_FLOAT;
		canvasHPAlert.gameObject.SetActive (hp /  GetHPMax() <= pinchRate);

		// Convert.ToInt32 rounds half to even, so 2.5 HP shows as 2 and 3.5 as 4; the text and bar
		// keep updating after game end.
		textHP.text = System.Convert.ToInt32(hp).ToString();
		UpdateHPMeter ();

		if(isGameEnd){
			return;
		}
		//-------hp stamina

		updateStamina ();
		skillManager.Update ();
	}

	public void SetGamePause(bool isPause)
	{
		// Pausing sets timeScale to 0, which also stops the WaitForSeconds waits in these
		// coroutines, and ducks music to 0.2 after storing the volume to restore on unpause.
		isGamePause=isPause;

		if(isPause){
			Time.timeScale=0;
			bgmVolumePrePause = Music.GetVolume ();
			Music.SetVolume (0.2f);
		}else{
			Time.timeScale=1;
			Music.SetVolume (bgmVolumePrePause);
		}
	}

	public bool IsGamePause()
	{
		// Game end and a pending end countdown both count as paused, which stops touch input and
		// makes CheckCurrent return.
		if (isGameEnd) {
			return true;
		}
		if (isGamePause) {
			return true;
		}
		if (reqEnd) {
			return true;
		}
		return false;
	}

	public int GetLoopLevel ()
	{
		return fieldManager.GetLoopLevel ();
	}
		
	private float GetHpRate()
	{
		// HP fraction passed to actorManager.Step.
		return hp/GetHPMax ();
	}

	private float GetHPMax ()
	{
		// Base start HP plus add_hp, times the HP gem coefficient, floored and clamped to
		// 0..hpMax; 100 + 20 with coefficient 1.1 gives 132.
		if (Debug.isDebugBuild && debugStartHp1) {
			return 1;
		}
		float val = GameData.GetStartHP(0) + add_hp;
		val *= Gem.GetEnhanceCoef (Gem.ENHANCE_TYPE.HP);
		val = Mathf.Floor (val);
		val=Mathf.Clamp(val, 0,hpMax);
		return val;
	}

	private void AddHPMax (int add)
	{
		// A negative add can lower the bonus to 0 but not below.
		add_hp = Mathf.Clamp (add_hp + add, 0, int.MaxValue);
	}

	private float GetStaminaMax ()
	{
		// Base stamina plus staminaAdd, times the stamina gem coefficient, clamped to
		// 0..staminaMax and not floored; 50 + 5 with coefficient 1.2 gives 66.
		float val=GameData.GetStamina(0) + staminaAdd;
		val *= Gem.GetEnhanceCoef (Gem.ENHANCE_TYPE.STAMINA);
		val = Mathf.Clamp (val,0,staminaMax);
		return val;
	}

	public float GetAtk (bool isBase=true)
	{
		// Sums atk from all four slots, the base level value and add_atk, then applies the ATK gem
		// coefficient; isBase false also applies the skill ATK_UP ratio, which attacks use while
		// displays use the base value.
		float val=equip_weapon.atk;
		val+=equip_armor.atk;
		val+=equip_ring.atk;
		val+=equip_ring2.atk;

		val+=GameData.GetAtkEnemy(0);
		val+= add_atk;
		val *= Gem.GetEnhanceCoef (Gem.ENHANCE_TYPE.ATK);
		if (!isBase) {
			val *= skillManager.GetRatio (SkillManager.RatioType.ATK_UP);
		}
		// The cap comes before the debug overrides, so debugStrongAtk's 99999 is returned above
		// atkMax.
		val=Mathf.Clamp(val, 0, atkMax);
		if (Debug.isDebugBuild) {
			if (debugStrongAtk){//up heavy
				val=99999;
			}else if(debugAtk1){//down atk 1
				val=1;
			}
		}
		return val;
	}

	private float GetHeal ()
	{
		// Base heal plus add_heal, times the heal gem coefficient, clamped to 0..healMax.
		float val=GameData.GetHeal (0) + add_heal;
		val *= Gem.GetEnhanceCoef (Gem.ENHANCE_TYPE.HEAL);
		val = Mathf.Clamp (val, 0, healMax);
		return val;
	}

	private float GetUseStaminaValue(bool isBase=true)
	{
		// Each item's stamina cost shrinks by plus times 0.1 times FLOAT_EQUIP_PLUS_MAX of itself:
		// cost 10, plus 5 and rate 0.5 give 10 - 10 * 5 * 0.1 * 0.5 = 7.5.
		float rate = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_EQUIP_PLUS_MAX]._DATA_VALUE_FLOAT;
		float weaponStamina = equip_weapon.stamina - (float)equip_weapon.stamina * equip_weapon.plus * 0.1f * rate;
		float armorStamina = equip_armor.stamina - (float)equip_armor.stamina * equip_armor.plus * 0.1f * rate;
		float ringStamina = equip_ring.stamina - (float)equip_ring.stamina * equip_ring.plus * 0.1f * rate;
		float ring2Stamina = equip_ring2.stamina - (float)equip_ring2.stamina* equip_ring2.plus * 0.1f * rate;
		float val = weaponStamina + armorStamina + ringStamina + ring2Stamina;
		// The total has a floor of 1 before the skill ratio, so with isBase false a ratio below 1
		// can bring it under 1.
		val = Mathf.Clamp (val, 1, float.MaxValue);
		if (!isBase) {
			val *= skillManager.GetRatio (SkillManager.RatioType.USE_STAMINA_DOWN);
		}
		return val;
	}

	private float GetDef(bool isBase=true)
	{
		// Built like GetAtk, except that the skill DEF_UP ratio is applied before the cap.
		float val = GameData.GetDef (0);
		val += equip_weapon.def;
		val += equip_armor.def;
		val += equip_ring.def;
		val += equip_ring2.def;
		val += add_def;
		val *= Gem.GetEnhanceCoef (Gem.ENHANCE_TYPE.DEF);
		if (!isBase) {
			val *= skillManager.GetRatio (SkillManager.RatioType.DEF_UP);
		}
		val = Mathf.Clamp(val,0,defMax);
		return val;
	}

	public void Damage(float damage, DamageSource source,bool trueDamage=false)
	{
		// Damage is ignored once the game has ended.
		if(isGameEnd){
			return;
		}
		// Normal damage is reduced by defense as damage * C / (C + def), then floored, with C from
		// INT_PLAYER_DAMAGE_COEF: 40 damage, C 100 and def 60 give 25; trueDamage skips both the
		// reduction and the hit sound, as the step drain does.
		if (trueDamage == false) {
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE (SE_ID.HIT_PLAYER);
		
			int constDef = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_PLAYER_DAMAGE_COEF]._DATA_VALUE_INT;
			damage *= (float)constDef / (constDef + GetDef (false));
			damage = Mathf.Floor (damage);
			damage = Mathf.Clamp (damage, 0, float.MaxValue);
		}
		// Damage reduced to 0 changes nothing, not even the combo.
		if (damage > 0) {
			comboManager.Reset ();
			if (source != DamageSource.STEP) {
				textDamage.text = "-" + damage.ToString ();
				// Turning the popup off before on re-triggers its activation on back-to-back hits.
				textDamage.gameObject.SetActive (false);
				textDamage.gameObject.SetActive (true);
				fsmCanvas.SendEvent ("DAMAGE_EVENT");
			}
			// Tutorial and ending keep HP at 1 or more, so only other runs can reach the GameEnd
			// below.
			int min = 0;
			if (IsTutorial () || IsEnding ()) {
				min = 1;
			}
			hp = Mathf.Clamp(hp - damage,min,float.MaxValue);
			if (hp <= 0) {
				deathSource = source;
				GameEnd ();
			} 
			// The HP bar jumps at once, then the damage bar tweens down to it over 1 second;
			// cancelling first stops an earlier tween from competing with this one.
			UpdateHPMeter ();
			LeanTween.cancel (meterHPDamage.gameObject);
			LeanTween.scaleX (meterHPDamage.gameObject, meterHP.localScale.x, 1.0f).setEase (LeanTweenType.easeInOutCirc);
		}
	}

	Equip GenerateEquip(Equip.Type unique_type=Equip.Type.NONE, int unique_id=0)
	{
		// The first lot picks a slot by the table weights; when unique_type is set, the lot still
		// runs but its result is overridden.
		int rateWeapon = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_RATE_WEAPON]._DATA_VALUE_INT;
		int rateRing2= MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_RATE_AMULET]._DATA_VALUE_INT;
		int rateRing = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_RATE_RING]._DATA_VALUE_INT;
		int rateArmor = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_RATE_ARMOR]._DATA_VALUE_INT;

		var datas = new List<Rate.LotData>();
		datas.Add(new Rate.LotData(rateWeapon, Equip.Type.WEAPON));
		datas.Add(new Rate.LotData(rateArmor, Equip.Type.ARMOR));
		datas.Add(new Rate.LotData(rateRing, Equip.Type.RING));
		datas.Add(new Rate.LotData(rateRing2, Equip.Type.RING2));
		int index=Rate.Lot(datas);
		Equip.Type type =(Equip.Type) datas[index].data;
		if (unique_type != Equip.Type.NONE) {
			type = unique_type;
		}
		//-----
		int rareNegative5 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_RATE_MINUS_5]._DATA_VALUE_INT;
		int rareNegative4 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_RATE_MINUS_4]._DATA_VALUE_INT;
		int rareNegative3 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_RATE_MINUS_3]._DATA_VALUE_INT;
		int rareNegative2 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_RATE_MINUS_2]._DATA_VALUE_INT;
		int rareNegative1 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_RATE_MINUS_1]._DATA_VALUE_INT;
		int rare0 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_DATE_PLUS_0]._DATA_VALUE_INT;
		int rare1 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_DATE_PLUS_1]._DATA_VALUE_INT;
		int rare2 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_DATE_PLUS_2]._DATA_VALUE_INT;
		int rare3 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_DATE_PLUS_3]._DATA_VALUE_INT;
		int rare4 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_DATE_PLUS_4]._DATA_VALUE_INT;
		int rare5 = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_EQUIP_DROP_LV_DATE_PLUS_5]._DATA_VALUE_INT;

		datas = new List<Rate.LotData>();
		datas.Add(new Rate.LotData(rareNegative5,-5));
		datas.Add(new Rate.LotData(rareNegative4,-4));
		datas.Add(new Rate.LotData(rareNegative3,-3));
		datas.Add(new Rate.LotData(rareNegative2,-2));
		datas.Add(new Rate.LotData(rareNegative1, -1));
		datas.Add(new Rate.LotData(rare0, 0));
		datas.Add(new Rate.LotData(rare1, 1));
		datas.Add(new Rate.LotData(rare2, 2));
		datas.Add(new Rate.LotData(rare3, 3));
		datas.Add(new Rate.LotData(rare4, 4));
		datas.Add(new Rate.LotData(rare5, 5));
		index=Rate.Lot(datas);
		int rare = (int)datas[index].data;
		int level = fieldManager.GetLevel ();
		int max = Google2u.EquipData.Instance.Rows.Count;
		level=Mathf.Clamp(rare+level,1,max-1);
		if (unique_type != Equip.Type.NONE) {
			level = unique_id;
		}
		//---
		datas = new List<Rate.LotData>();
		datas.Add(new Rate.LotData(22,0));
		datas.Add(new Rate.LotData(12,1));
		datas.Add(new Rate.LotData(12,2));
		datas.Add(new Rate.LotData(11,3));
		datas.Add(new Rate.LotData(9, 4));
		datas.Add(new Rate.LotData(8,5));
		datas.Add(new Rate.LotData(8,6));
		datas.Add(new Rate.LotData(5, 7));
		datas.Add(new Rate.LotData(5, 8));
		datas.Add(new Rate.LotData(5, 9));
		datas.Add(new Rate.LotData(3, 10));

		index=Rate.Lot(datas);
		int plus = (int)datas[index].data;

		// The last argument marks drops forced through unique_type.
		return new Equip (type,level,plus,unique_type!=Equip.Type.NONE);
	}

	void UpdateEquipIcon(Transform equipRoot, Equip equip,string plate)
	{
		// The plate's child 0 is the icon and the icon's child 0 the plus label, left empty for
		// plus 0 and "+3" for plus 3.
		Image image=equipRoot.FindChild(plate).GetChild(0).GetComponent<Image> ();
		image.sprite = equip.sprite;
		if (equip.plus == 0) {
			image.transform.GetChild (0).GetComponent<Text> ().text = string.Empty;
		} else {
			image.transform.GetChild (0).GetComponent<Text> ().text = "+" + equip.plus;
		}
	}

	void UpdateStatusPlate(Transform statusRoot,bool isMaxOnly,bool isSave)
	{
		var levelRoot =statusRoot.FindChild ("Level_Plate");
		// isMaxOnly shows maxima alone; otherwise it shows current over max, with the current
		// value truncated by the int cast.
		levelRoot.GetComponentInChildren<Text>().text="Lv."+GameData.GetLevel().ToString();
		string hpText=string.Empty;
		string staminaText = string.Empty;
		if (isMaxOnly) {
			hpText=Mathf.Floor(GetHPMax()).ToString();
			staminaText = Mathf.Floor (GetStaminaMax ()).ToString ();
		} else {
			hpText = ((int)hp).ToString () + "/" + Mathf.Floor (GetHPMax ()).ToString ();
			staminaText = ((int)stamina).ToString () + "/" + Mathf.Floor (GetStaminaMax ()).ToString ();
		}

		Text[] hpPlate=statusRoot.FindChild ("Hp_Plate").GetComponentsInChildren<Text> ();
		Text[] stPlate=statusRoot.FindChild ("Stamina_Plate").GetComponentsInChildren<Text> ();
		Text[] atkPlate=statusRoot.FindChild ("Atk_Enemy_Plate").GetComponentsInChildren<Text> ();
		Text[] defPlate=statusRoot.FindChild ("Def_Plate").GetComponentsInChildren<Text> ();
		Text[] healPlate=statusRoot.FindChild ("Add_Hp_Plate").GetComponentsInChildren<Text> ();
		Text[] weightPlate=statusRoot.FindChild ("Weight_Plate").GetComponentsInChildren<Text> ();

		hpPlate[0].text=hpText;
		stPlate[0].text =staminaText;
		atkPlate[0].text = Mathf.Floor (GetAtk ()).ToString();
		defPlate[0].text = Mathf.Floor (GetDef ()).ToString();
		healPlate [0].text = Mathf.Floor(GetHeal()).ToString();
		weightPlate[0].text= GetUseStaminaValue().ToString("F1");

		float statusHp=GetHPMax ();
		float statusStamina=GetStaminaMax();
		float statusAtk = GetAtk ();
		float statusDef = GetDef ();
		float statusHeal = GetHeal ();
		// Each stat's rank row is the one with the largest threshold not above the stat, so with
		// thresholds 0, 50 and 100 a value of 75 gets the 50 row.
		var hpRankData=Google2u.StatusRankData.Instance.Rows.Where (x => x._RANK_HP <= statusHp).FindMax(x => x._RANK_HP);
		var stRankData=Google2u.StatusRankData.Instance.Rows.Where (x => x._RANK_STAMINA <= statusStamina).FindMax(x => x._RANK_STAMINA);
		var atkRankData=Google2u.StatusRankData.Instance.Rows.Where (x => x._RANK_ATK_ENEMY <= statusAtk).FindMax(x => x._RANK_ATK_ENEMY);
		var defRankData=Google2u.StatusRankData.Instance.Rows.Where (x => x._RANK_DEF <= statusDef).FindMax(x => x._RANK_DEF);
		var healRankData=Google2u.StatusRankData.Instance.Rows.Where (x => x._RANK_ADD_HP <= statusHeal).FindMax(x => x._RANK_ADD_HP);
		GameUtil.SetRankText (hpPlate [1],hpRankData);
		GameUtil.SetRankText (stPlate [1], stRankData);
		GameUtil.SetRankText (atkPlate [1], atkRankData);
		GameUtil.SetRankText (defPlate [1], defRankData);
		GameUtil.SetRankText (healPlate [1], healRankData);

		// With isSave it stores equipment uids, rank IDs, stat values, personality values and
		// gems; updateResult reads the rank IDs back for the rank bonus, and weight is stored
		// times 10, so 7.5 becomes 75.
		if (isSave) {
			ObscuredPrefs.SetInt ("equip_weapon", equip_weapon.uid);
			ObscuredPrefs.SetInt ("equip_armor", equip_armor.uid);
			ObscuredPrefs.SetInt ("equip_ring", equip_ring.uid);
			ObscuredPrefs.SetInt ("equip_ring2", equip_ring2.uid);
			ObscuredPrefs.SetInt ("rank_hp", hpRankData._RANK_ID);
			ObscuredPrefs.SetInt ("rank_stamina", stRankData._RANK_ID);
			ObscuredPrefs.SetInt ("rank_atk", atkRankData._RANK_ID);
			ObscuredPrefs.SetInt ("rank_def", defRankData._RANK_ID);
			ObscuredPrefs.SetInt ("rank_heal", healRankData._RANK_ID);

			ObscuredPrefs.SetInt ("status_hp", (int)statusHp);
			ObscuredPrefs.SetInt ("status_stamina", (int)statusStamina);
			ObscuredPrefs.SetInt ("status_atk", (int)statusAtk);
			ObscuredPrefs.SetInt ("status_def", (int)statusDef);
			ObscuredPrefs.SetInt ("status_heal", (int)statusHeal);
			ObscuredPrefs.SetInt ("status_weight", (int)(GetUseStaminaValue()*10));

			ObscuredPrefs.SetInt ("personality_moral",npcManager.GetPersonality(NpcManager.PersonalityType.MORAL));
			ObscuredPrefs.SetInt ("personality_brave",npcManager.GetPersonality(NpcManager.PersonalityType.BRAVE));
			ObscuredPrefs.SetInt ("personality_abnormal",npcManager.GetPersonality(NpcManager.PersonalityType.ABNORMAL));

			Gem.SaveEquipGems ();
		}

	}

	private void UpdateEquipPlate(Transform statusPlate,bool isMaxOnly,bool isSave)
	{
		// Refreshes the four equipment icons and the nested status plate; the gem icon row is
		// updated only when the plate has a Gem_Root child.
		Transform rootEquip = statusPlate.FindChild ("Equip_Plate");
		UpdateEquipIcon (rootEquip, equip_weapon, "Weapon_Plate");
		UpdateEquipIcon (rootEquip, equip_armor, "Armor_Plate");
		UpdateEquipIcon (rootEquip, equip_ring, "Ring_Plate");
		UpdateEquipIcon (rootEquip, equip_ring2, "Ring2_Plate");

		Transform rootStatus=statusPlate.FindChild("Status_Root");
		UpdateStatusPlate (rootStatus, isMaxOnly,isSave);
		var rootGemIcon=statusPlate.FindChild ("Gem_Root");
		if(rootGemIcon){
			var trans=rootGemIcon.GetChild (1);
			Gem.SetEquipIcon (trans);
		}
	}

	public void PushResultNext()
	{
		// Starts the level-meter and ranking sequence after the score screen.
		StartCoroutine (updateExpMeter ());
	}

	/// <summary>
	/// Retry is allowed once the retry life reaches INT_RETRY_NEED_LIFE. If not, the energy-empty
	/// window opens, with the video choice only when a reward video is ready.
	/// </summary>
	public void PushRetry()
	{
		var needRetryLife = MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_RETRY_NEED_LIFE]._DATA_VALUE_INT;
		if (GameData.GetRetryLife () >= needRetryLife) {
			PlayMakerFSM fsm= resultButton.FindChild ("Retry_Button").GetComponent<PlayMakerFSM> ();
			fsm.SendEvent ("START_EVENT");
			// ChangeScene applies a pending league-up before loading Main.
			ChangeScene ("Main",0.5f,Color.white);
		} else {
			if (SingletonMonoBehaviour<GlobalManager>.Instance.adManager.CanRewardMovie ()) {
				canvasResultWindow.FindChild ("EnergyEmpty_Window").gameObject.SetActive (true);
			} else {
				canvasResultWindow.FindChild ("EnergyEmptyBanner_Window").gameObject.SetActive (true);
			}

		}
	}

	public void StartEnding()
	{
		// Saves first so the next scene's Awake finds the "break" key and restores this run with
		// the ending flag set.
		Save ();
		GameData.SetEnding (true);
		ChangeScene ("Main",0.5f,Color.white);
	}

	public void PushWall()
	{
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE (SE_ID.COMMON_BUTTON);
		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.ShowWall();
	}

	public void PushRetryLifeHealByAD()
	{
		// The refill to GetRetryLfeMax and the message run inside the reward-video callback.
		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.ShowRewardMovie ((result)=>{
			GameData.AddRetryLife(GameData.GetRetryLfeMax());
			fsmEventMessage.SendEvent("ENERGY_ADD_EVENT");
		});
	}

	public void PushRetryLifeHealByGold()
	{
		// Deducts 15 gold and adds the maximum retry life.
		GameData.AddGold (-15);
		GameData.AddRetryLife (GameData.GetRetryLfeMax ());
		fsmEventMessage.SendEvent("ENERGY_ADD_EVENT");
	}

	public void PushShop()
	{
		canvasShop.gameObject.SetActive (true);
	}

	public void PushTitle()
	{
		// Deleting the save ends the run, so the next Main scene starts fresh.
		ObscuredPrefs.DeleteKey ("break");
		ChangeScene ("Title",0.5f,Color.black);
	}
	//====================================

	IEnumerator coSlash(float deg)
	{
		// A swipe is refused only when stamina is both below the cost and not full; at full
		// stamina it goes through even when the cost is higher, and UseStamina clamps the result
		// at 0.
		float useStamina = GetUseStaminaValue(false);
		if(stamina < useStamina &&  stamina < GetStaminaMax ()){
			fsmEventMessage.SendEvent("ST_EMPTY_EVENT");
			yield break;
		}
		// Maps the swipe angle to a sector from -4 to 4 in 45-degree steps centred on 0: under 22
		// degrees is 0, under 67 is 1, up to under 202 for 4, signed like deg; deg 100 gives 2 and
		// deg -150 gives -3.
		int dir = 0;
		for (int i = 0; i < 5; i++) {
			if( Mathf.Abs(deg)<22+i*45){
				dir = i;
				if (deg < 0) {
					dir *= -1;
				}
				break;
			}
		}
		Actor.Dir actorDir=Actor.Dir.UP;

		GameObject eff = null;
		// Sector 0 is RIGHT and 2 is UP; sectors 0 to 3 use the right-hand attack animation, and
		// negative sectors and ±4 the left one.
		switch (dir) {
		case -4:
		case 4:
			{
				actorDir = Actor.Dir.LEFT;			
				eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_6);
				fsmWeapon.SendEvent("ATTACK_L_EVENT");
		}
			break;
		case -3:
			{
				actorDir = Actor.Dir.DOWN_LEFT;
				eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_5);
				fsmWeapon.SendEvent("ATTACK_L_EVENT");
		}
			break;
		case -2:
			{
				actorDir = Actor.Dir.DOWN;			
				eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_4);
				fsmWeapon.SendEvent("ATTACK_L_EVENT");
		}
			break;
		case -1:
			{
				actorDir = Actor.Dir.DOWN_RIGHT;			
				eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_3);
				fsmWeapon.SendEvent("ATTACK_L_EVENT");
		}
			break;
		case 0:
			{
				actorDir = Actor.Dir.RIGHT;			
			eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_2);
			fsmWeapon.SendEvent("ATTACK_R_EVENT");
		}
			break;
		case 1:
			{
				actorDir = Actor.Dir.UP_RIGHT;			
				eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_1);
				fsmWeapon.SendEvent("ATTACK_R_EVENT");
		}
			break;
		case 2:
			{
				actorDir = Actor.Dir.UP;	
				eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_0);
				fsmWeapon.SendEvent("ATTACK_R_EVENT");
		}
			break;
		case 3:
			{
				actorDir = Actor.Dir.UP_LEFT;			
				eff=SingletonMonoBehaviour<EffectManager>.Instance.Create(EffectManager.Type.Slash_7);
				fsmWeapon.SendEvent("ATTACK_R_EVENT");
		}
			break;
		}
		// Stamina and the skill cooldown are spent before the hit is resolved, whatever the
		// result.
		UseStamina (useStamina);
		skillManager.CoolDown ();
		float atk = GetAtk (false);

		bool isCritical = false;
		// The hit is resolved along actorDir with the skill-adjusted attack, and critical hits are
		// reported through isCritical.
		ActorGroup.DamageResult result=actorManager.Damage (actorDir, atk, out isCritical);
		//craft EffectColor
		Color color;
		// Critical and normal hits give the slash effect different tints.
		if (isCritical) {
			ColorUtility.TryParseHtmlString ("#FF6565FE", out color);
		} else {
			ColorUtility.TryParseHtmlString ("#659EFFFE", out color);
		}

		eff.GetComponentInChildren<SpriteRenderer> ().material.SetColor ("_TintColor", color);
		// Only a STEP result advances the turn; DEAD plays no slash sound here, and any other
		// result just plays it.
		switch (result) {
		case ActorGroup.DamageResult.DEAD:
			break;
		case ActorGroup.DamageResult.STEP:
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE (SE_ID.SLASH);
			Step ();
			break;
		default:
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE (SE_ID.SLASH);
			break;
		}
	}

	private void UseStamina(float useStamina)
	{
		// Also restarts the FLOAT_STAMINA_WAIT delay and sets the rate so the missing stamina
		// refills over FLOAT_STAMINA_HEAL_TIME seconds: max 100, 40 left and a heal time of 4 give
		// 15 per second.
		stamina = Mathf.Clamp (stamina - useStamina, 0, GetStaminaMax());
		staminaTimer = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_STAMINA_WAIT]._DATA_VALUE_FLOAT;
		float coef=MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_STAMINA_HEAL_TIME]._DATA_VALUE_FLOAT;
		staminaHeal =(GetStaminaMax () - stamina)/coef;
	}

	void UpdateStaminaMeter()
	{
		meterStamina.localScale = new Vector3 (stamina / GetStaminaMax(), 1, 1);
	}

	void updateStamina ()
	{
		// No regeneration while the delay runs; after it, stamina rises at the rate set by the
		// last UseStamina until it reaches max.
		if(staminaTimer>0){
			staminaTimer= Mathf.Clamp (staminaTimer - Time.deltaTime, 0, float.MaxValue);
		}else if(stamina!= GetStaminaMax()){
			stamina = Mathf.Clamp (stamina + staminaHeal*Time.deltaTime, 0, GetStaminaMax());			
		}
		UpdateStaminaMeter ();
	}

	public ActorGroup GetCurrentActorGroup()
	{
		return actorManager.GetCurrentActorGroup ();
	}

	public void HealSkill (float coef)
	{
		// Heals GetHeal times coef, floored, without the popup.
		int heal=Mathf.FloorToInt (GetHeal () * coef);
		Heal (heal, false);
	}

	void Heal (int value, bool withEffect=true)
	{
		// The popup shows the requested value even when the max clamp below applies less.
		if (withEffect) {
			textHeal.text = "+" + value.ToString ();
			textHeal.gameObject.SetActive (false);
			textHeal.gameObject.SetActive (true);
			SingletonMonoBehaviour<EffectManager>.Instance.Create (EffectManager.Type.HEAL);
			fsmCanvas.SendEvent ("HEAL_EVENT");
			fsmHPBase.SendEvent ("ADD_EVENT");
		}
		hp = Mathf.Clamp (hp + value, 0, GetHPMax ());
	}

	IEnumerator coUsePosion()
	{
		// Skills stay disabled until the next Step re-enables them.
		skillManager.SetEnable (false);
		PlayMakerFSM objFsm=null;
		// Use hands back the item actor's FSM, which receives the pickup event below.
		bool result=actorManager.Use (out objFsm);

		if (result) {
			// Polls each frame until a tap on the item in OnFingerTap moves state to
			// ITEM_AFTER_WAIT.
			state = State.ITEM_WAIT;
			canvasTouchGuide.gameObject.SetActive (true);
			while (state == State.ITEM_WAIT) {
				yield return new WaitForEndOfFrame ();
			}
			canvasTouchGuide.gameObject.SetActive (false);

			// The pickup event plays between the two waits; the heal of GetHeal follows both, then
			// the turn steps.
			float prevWait = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_POTION_PREV_WAIT]._DATA_VALUE_FLOAT;
			yield return new WaitForSeconds (prevWait);

			objFsm.SendEvent ("P_GET_EVENT");

			float afterWait = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_POTION_AFTER_WAIT]._DATA_VALUE_FLOAT;
			yield return new WaitForSeconds (afterWait);
			//---
			Heal ((int)GetHeal ());
			//---
			Step ();
		}
	}
	/// <summary>
	/// Uses the same tap gate as the potion, then after FLOAT_TREASURE_PREV_WAIT sets
	/// ITEM_AFTER_WAIT and opens the comparison window; the turn continues from PushTreasureL or
	/// PushTreasureR.
	/// </summary>
	IEnumerator coUseTreasure()
	{
		skillManager.SetEnable (false);
		PlayMakerFSM objFsm=null;
		bool result=actorManager.Use (out objFsm);

		if (result) {
			state = State.ITEM_WAIT;
			canvasTouchGuide.gameObject.SetActive (true);
			while (state == State.ITEM_WAIT) {
				yield return new WaitForEndOfFrame ();
			}
			canvasTouchGuide.gameObject.SetActive (false);

			objFsm.SendEvent ("T_GET_EVENT");
			float prevWait = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_TREASURE_PREV_WAIT]._DATA_VALUE_FLOAT;
			yield return new WaitForSeconds (prevWait);
			state = State.ITEM_AFTER_WAIT;
			Equip equip;

			// The tutorial treasure is a fixed level 1 weapon with plus 0; other runs roll one
			// with GenerateEquip.
			if (IsTutorial ()) {
				equip = new Equip (Equip.Type.WEAPON, 1, 0, false);
			} else {
				equip = GenerateEquip (Equip.Type.NONE, 0);
			}
			treasureCount = Mathf.Clamp(treasureCount + 1,0,int.MaxValue);
			SetupTreasureWindow (equip,false);

		}
	}
	/// <summary>
	/// Opens the NPC window and sets NPC_WAIT; play continues when a PushNpcButton handler calls
	/// SetupNpcResult.
	/// </summary>
	IEnumerator coMeatNpc ()
	{
		skillManager.SetEnable (false);
		state = State.NPC_WAIT;
		SetupNpcWindow ();

		yield return new WaitForSeconds (0.1f);
	}

	void SetupNpcWindow()
	{
		npcManager.SetupNpcWindow (canvasNpcWindow);
	}

	/// <summary>
	/// SelectAction picks the outcome for button 1 to 3 and returns its amount and comment; stat
	/// outcomes apply at once, while equipment outcomes pass the slot and amount to coStepNpc,
	/// which opens the treasure window once the NPC scene ends.
	/// </summary>
	void SetupNpcResult(int id)
	{		
		//--------------------------------------------------

		int value;
		string text;
		NpcManager.ActionResult result=npcManager.SelectAction (id, fsmNpcResult, out value, out text);

		//------
		Text comment=fsmNpcResult.transform.FindChild ("CommentResult_Root").GetChild (0).GetComponent<Text>();
		comment.text = text;
		switch (result) {
		case NpcManager.ActionResult.NONE:
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.HEAL_HP:
			Heal (value, false);
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.ADD_HP:
			AddHPMax (value);
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.ADD_STAMINA:
			AddStaminaMax (value, false);
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.ADD_ATK:

			add_atk=Mathf.Clamp(add_atk+value,0,int.MaxValue);
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.ADD_DEF:
			add_def=Mathf.Clamp(add_def+value,0,int.MaxValue);
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.ADD_HEAL:
			add_heal=Mathf.Clamp(add_heal+value,0,int.MaxValue);
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.ADD_EXP:
			// NPC exp is credited at the current field level, so it always fills the field bar in
			// AddExp.
			AddExp (value, fieldManager.GetLevel ());
			StartCoroutine(coStepNpc ());
			break;
		case NpcManager.ActionResult.ADD_GOLD:
			GameData.AddGold(value);
			StartCoroutine(coStepNpc ());
			break;
		//--------
		case NpcManager.ActionResult.GET_WEAPON:
			StartCoroutine (coStepNpc (Equip.Type.WEAPON,value));
			break;
		case NpcManager.ActionResult.GET_ARMOR:
			StartCoroutine (coStepNpc (Equip.Type.ARMOR,value));
			break;
		case NpcManager.ActionResult.GET_RING:
			StartCoroutine (coStepNpc (Equip.Type.RING,value));
			break;
		case NpcManager.ActionResult.GET_RING2:
			StartCoroutine (coStepNpc (Equip.Type.RING2,value));
			break;
		}
		UpdateStatusPlate (statusRoot,true,false);
	}


	public void PushNpcButton1()
	{
		SetupNpcResult (1);
	}
	public void PushNpcButton2()
	{
		SetupNpcResult (2);
	}
	public void PushNpcButton3()
	{
		SetupNpcResult (3);
	}


	public int GetLevelPoint()
	{
		return level_point;
	}

	/// <summary>
	/// staminaAdd is clamped to 0..staminaMax, the same cap GetStaminaMax applies to the total.
	/// </summary>
	void AddStaminaMax(float value,bool withEffect=true)
	{
		if (withEffect) {
			SingletonMonoBehaviour<EffectManager>.Instance.Create (EffectManager.Type.HEAL);
			fsmCanvas.SendEvent ("HEAL_EVENT");
		}
		staminaAdd = Mathf.Clamp (staminaAdd + value, 0, staminaMax);
		UpdateStatusPlate (statusRoot, true,false);
	}

	/// <summary>
	/// Builds one level-up preview: the current stat and that value plus base + coefficient * pick
	/// count, both floored and followed by their rank; atk 47.6 with base 2, coefficient 0.5 and
	/// count 3 shows 47, then "=&gt;", then 51, each with its rank.
	/// </summary>
	string GetLevelUpText(LevelUpType type)
	{
		float base_value;
		float addVal;
		float beforeValue;
		int levelAdd;
		switch (type) {
		// Any other type falls through to the ATK case.
		default:
		case LevelUpType.ATK:
			base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_ATK]._DATA_VALUE_FLOAT;
			addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_ATK]._DATA_VALUE_FLOAT;
			beforeValue = GetAtk ();
			levelAdd = add_level_atk;
			break;
		case LevelUpType.DEF:
			base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_DEF]._DATA_VALUE_FLOAT;
			addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_DEF]._DATA_VALUE_FLOAT;
			beforeValue = GetDef ();
			levelAdd = add_level_def;
			break;
		case LevelUpType.HEAL:
			base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_HEAL]._DATA_VALUE_FLOAT;
			addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_HEAL]._DATA_VALUE_FLOAT;
			beforeValue = GetHeal ();
			levelAdd = add_level_heal;
			break;
		case LevelUpType.STAMINA:
			base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_STAMINA]._DATA_VALUE_FLOAT;
			addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_STAMINA]._DATA_VALUE_FLOAT;
			beforeValue = GetStaminaMax ();
			levelAdd = add_level_stamina;
			break;
		}
		var afterValue = beforeValue+base_value + addVal * levelAdd;
		var intValues=new float[2]{ Mathf.Floor (beforeValue), Mathf.Floor (afterValue) };
		Google2u.StatusRankDataRow beforeData;
		Google2u.StatusRankDataRow afterData;
		switch (type) {
		default:
		case LevelUpType.ATK:
			beforeData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_ATK_ENEMY<= intValues[0]).FindMax(x=>x._RANK_ATK_ENEMY);
			afterData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_ATK_ENEMY<= intValues[1]).FindMax(x=>x._RANK_ATK_ENEMY);
			break;
		case LevelUpType.DEF:
			beforeData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_DEF<= intValues[0]).FindMax(x=>x._RANK_DEF);
			afterData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_DEF<= intValues[1]).FindMax(x=>x._RANK_DEF);
			break;
		case LevelUpType.HEAL:
			beforeData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_ADD_HP<= intValues[0]).FindMax(x=>x._RANK_ADD_HP);
			afterData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_ADD_HP<= intValues[1]).FindMax(x=>x._RANK_ADD_HP);
			break;
		case LevelUpType.STAMINA:
			beforeData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_STAMINA<= intValues[0]).FindMax(x=>x._RANK_STAMINA);
			afterData=Google2u.StatusRankData.Instance.Rows.Where(x=>x._RANK_STAMINA<= intValues[1]).FindMax(x=>x._RANK_STAMINA);
			break;
		}

		return string.Empty + intValues[0]+beforeData._RANK + "=>" +intValues[1]+ afterData._RANK;
	}

	/// <summary>
	/// Refreshes both status plates, spends decPoint with a floor of 0 (0 only refreshes), shows
	/// the points left and rewrites the four previews; button children 0 to 3 are attack, defense,
	/// heal and stamina.
	/// </summary>
	void UpdateLevelPoint(int decPoint)
	{
		Transform statusPlate = canvasLevelPoint.FindChild ("Status_Plate");
		UpdateEquipPlate (statusPlate, false,false);
		UpdateStatusPlate (this.statusRoot, true,false);
		level_point=Mathf.Clamp (level_point-decPoint,0,int.MaxValue);
		canvasLevelPoint.FindChild ("Point_Plate").FindChild("Text").GetComponent<Text> ().text = level_point.ToString ();
		var panel = canvasLevelPoint.FindChild ("Btn_Root");

		Text atkText = panel.GetChild (0).GetChild (1).GetComponent<Text> ();
		Text defText = panel.GetChild (1).GetChild (1).GetComponent<Text> ();
		Text healText = panel.GetChild (2).GetChild (1).GetComponent<Text> ();
		Text staminaText = panel.GetChild (3).GetChild (1).GetComponent<Text> ();

		atkText.text = GetLevelUpText (LevelUpType.ATK);
		defText.text = GetLevelUpText (LevelUpType.DEF);
		healText.text = GetLevelUpText (LevelUpType.HEAL);
		staminaText.text = GetLevelUpText (LevelUpType.STAMINA);


	}

	enum LevelUpType
	{
		ATK,
		DEF,
		HEAL,
		STAMINA,
	}

	/// <summary>
	/// Adds base + coefficient * count to the flat bonus, then raises the count: base 2 and
	/// coefficient 0.5 give +2.5 on the first pick and +3.0 on the second; spending the point lets
	/// coUseFood continue once none are left.
	/// </summary>
	public void PushLevelUpAtk()
	{
		float base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_ATK]._DATA_VALUE_FLOAT;
		float addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_ATK]._DATA_VALUE_FLOAT;
		add_atk += base_value + addVal*add_level_atk;
		add_level_atk = Mathf.Clamp (add_level_atk + 1, 0, int.MaxValue);
		UpdateLevelPoint (1);
	}

	public void PushLevelUpDef()
	{
		float base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_DEF]._DATA_VALUE_FLOAT;
		float addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_DEF]._DATA_VALUE_FLOAT;
		add_def += base_value + addVal*add_level_def;
		add_level_def=Mathf.Clamp (add_level_def + 1, 0, int.MaxValue);
		UpdateLevelPoint (1);
	}
	public void PushLevelUpHeal()
	{
		float base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_HEAL]._DATA_VALUE_FLOAT;
		float addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_HEAL]._DATA_VALUE_FLOAT;
		add_heal += base_value + addVal*add_level_heal;
		add_level_heal=Mathf.Clamp (add_level_heal + 1, 0, int.MaxValue);
		UpdateLevelPoint (1);
	}
	public void PushLevelUpStamina()
	{
		float base_value =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_STAMINA]._DATA_VALUE_FLOAT;
		float addVal =  Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_STAMINA]._DATA_VALUE_FLOAT;
		staminaAdd += base_value + addVal*add_level_stamina;
		add_level_stamina=Mathf.Clamp (add_level_stamina + 1, 0, int.MaxValue);
		UpdateLevelPoint (1);
	}

	/// <summary>
	/// UseFood writes level_point through its out parameter; when it returns false the coroutine
	/// ends without touching state. Otherwise it waits, opens the level-point window, polls every
	/// 0.1 s until the points are spent, waits again, sends END_EVENT, polls until the window is
	/// inactive, then steps.
	/// </summary>
	IEnumerator coUseFood ()
	{
		level_point=0;
		bool result=actorManager.UseFood (out level_point);
		if (result == false) {
			yield break;
		}
		skillManager.SetEnable (false);
		state = State.ITEM_AFTER_WAIT;
		float wait = Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_FOOD_WAIT]._DATA_VALUE_FLOAT;
		//-----
		yield return new WaitForSeconds (wait);
		canvasLevelPoint.gameObject.SetActive (true);
		UpdateLevelPoint (0);
		while (true) {
			if (level_point <= 0) {
				break;
			}
			yield return new WaitForSeconds (0.1f);
		}
		float afterWait = Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_FOOD_AFTER_WAIT]._DATA_VALUE_FLOAT;
		yield return new WaitForSeconds (afterWait);
		//----------
		canvasLevelPoint.GetComponent<PlayMakerFSM> ().SendEvent ("END_EVENT");
		while (true) {
			if (canvasLevelPoint.gameObject.activeSelf == false) {
				break;
			}
			yield return new WaitForSeconds (0.1f);
		}
		//---
		Step ();
	}


	string GetRareText(int rare)
	{
		// 0 and 1 both show one star, and each level above 5 adds one more, so 7 shows seven;
		// negative values reach the default case and show five.
		switch(rare){
		case 0:
		case 1:
			return "★☆☆☆☆";
		case 2:
			return "★★☆☆☆";
		case 3:
			return "★★★☆☆";
		case 4:
			return "★★★★☆";
		case 5:
			return "★★★★★";
		default:
			string text="★★★★★";
			for(int i=0;i<rare-5;i++){
				text += "★";
			}
			return text;
		}
	}

	/// <summary>
	/// Fills one side of the comparison: attack and defense show "---" with their background hidden
	/// when the value is 0 or less, and the stamina line uses the plus-reduced cost from
	/// GetUseStaminaValue's formula without its floor of 1.
	/// </summary>
	private void SetupTreasurePanel(Transform panel,Equip equip)
	{
		string text = equip.name;
		if (equip.plus > 0) {
			text += "+" + equip.plus;
		}
		panel.FindChild ("Name_Text").GetComponent<Text> ().text = text;

		panel.FindChild ("Rare_Text").GetComponent<Text> ().text = GetRareText(equip.rare) ;
		Image imageIcon = panel.FindChild ("Icon").GetComponent<Image> ();
		imageIcon.sprite = equip.sprite;

		var root = panel.FindChild ("Status_Root");
		var eatk = root.FindChild ("E_ATK_Plate");
		var def = root.FindChild ("DEF_Plate");
		var eheal = root.FindChild ("E_HEAL_Plate");
		Image eatkVisible=eatk.gameObject.GetComponent<Image> ();
		Image defVisible=def.gameObject.GetComponent<Image> ();
		eatkVisible.enabled = false;
		defVisible.enabled = false;

		Text eatkText=eatk.GetComponentsInChildren<Text> (true)[0];
		Text defText=def.GetComponentsInChildren<Text> (true)[0];
		eatkText.text = "---";
		defText.text = "---";
		if (equip.atk > 0) {
			eatkVisible.enabled = true;
			eatkText.text = equip.atk.ToString ();
		}
		if (equip.def > 0) {
			defVisible.enabled = true;
			defText.text = equip.def.ToString ();
		}
		//---
		float rate = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_EQUIP_PLUS_MAX]._DATA_VALUE_FLOAT;
		float val = equip.stamina - (float)equip.stamina * equip.plus * 0.1f * rate;
		eheal.GetComponentsInChildren<Text> (true)[0].text = val.ToString ("F1");
	}

	private void SetupTreasureWindow(Equip equip,bool npc)
	{
		// The right panel shows the new item and the left the equipped item of the same slot.
		Transform panelR = canvasTreasure.FindChild ("Treasure_Panel_R");
		SetupTreasurePanel (panelR, equip);
		Transform panelL = canvasTreasure.FindChild ("Treasure_Panel_L");
		SetupTreasurePanel (panelL,GetEquip (equip.type));
		//----
		switch (equip.type) {
		case Equip.Type.WEAPON:
			fsmTreasure.FsmVariables.GetFsmInt ("EQUIP_TYPE").Value = 0;
			break;
		case Equip.Type.RING2:
			fsmTreasure.FsmVariables.GetFsmInt ("EQUIP_TYPE").Value = 1;
			break;
		case Equip.Type.ARMOR:
			fsmTreasure.FsmVariables.GetFsmInt ("EQUIP_TYPE").Value = 2;
			break;
		case Equip.Type.RING:
			fsmTreasure.FsmVariables.GetFsmInt ("EQUIP_TYPE").Value = 3;
			break;
		}
		canvasTreasure.gameObject.SetActive (true);
		Transform statusPlate = canvasTreasure.FindChild ("Status_Plate");
		UpdateEquipPlate (statusPlate, false,false);
		// Remembered so PushTreasureR can equip it.
		drop_equip = equip;
	}


	void SetSkillUpMeter(int id ,int lv,string updateText="")
	{
		// Row id lives under child 3 of the skill-up canvas.
		Transform root=canvasSkillUp.GetChild (3).GetChild (id);
		SetSkillUpMeter (root, lv, updateText);
	}

	public void SetSkillUpMeter(Transform root ,int lv,string updateText="")
	{
		RectTransform rect = root.GetChild (2).GetChild (0).GetComponent<RectTransform> ();
		Vector2 val = rect.sizeDelta;
		// Bar width is 16 units per level, so level 5 gives 80; an empty updateText leaves the
		// label alone.
		val.x = lv*16;
		rect.sizeDelta=val;
		if (updateText != string.Empty) {
			Text t=root.GetChild (1).GetComponent<Text> ();
			t.text = updateText;
		}
	}

	private IEnumerator updateSkillUp()
	{
		canvasSkillUp.gameObject.SetActive (true);
		//-----------------------------------
		int lv=GameData.GetLevel()+1;
		Transform root=canvasSkillUp.GetChild (2);
		root.GetChild (1).GetChild (0).GetComponent<Text> ().text = "Lv." + (lv - 1).ToString ()+ " => " + lv.ToString ();
		lv = GameData.GetStartHpLv()+1;
		root.GetChild (2).GetChild (1).GetComponent<Text> ().text = GameData.GetStartHP(0) + "=>" + GameData.GetStartHP(lv);
		int lvMax=Google2u.SkillUpData.Instance.Rows.Count;
		lv=GameData.GetAtkEnemyLv();
		float nowValue = GameData.GetAtkEnemy (0);
		float nextValue = lv==lvMax ? nowValue:GameData.GetAtkEnemy (lv + 1);
		string text = nowValue.ToString () +"=>"+ nextValue.ToString () ;
		SetSkillUpMeter (0,lv,text);
		lv=GameData.GetDefLv();
		nowValue = GameData.GetDef (0);
		nextValue = lv==lvMax ? nowValue:GameData.GetDef (lv + 1);
		text = nowValue.ToString () +"=>"+ nextValue.ToString ();
		SetSkillUpMeter (1,lv,text);
		lv=GameData.GetHealLv();
		nowValue = GameData.GetHeal (0);
		nextValue = lv==lvMax ? nowValue:GameData.GetHeal (lv + 1);
		text = nowValue.ToString () +"=>"+ nextValue.ToString ();
		SetSkillUpMeter (2,lv,text);
		lv=GameData.GetStaminaLv();
		nowValue = GameData.GetStamina (0);
		nextValue = lv==lvMax ? nowValue:GameData.GetStamina (lv + 1);
		text = nowValue.ToString () +"=>"+ nextValue.ToString ();
		SetSkillUpMeter (3,lv,text);
		// Returns only when the skill-up window has been deactivated.
		while (canvasSkillUp.gameObject.activeSelf) {
			yield return new WaitForEndOfFrame ();
		}
	}

	private IEnumerator updateResult()
	{
		//-----
		if (isClear) {
			fieldManager.StartChangeWhiteOut ();
		}
		// The retry life used is deducted and the save deleted right away, so leaving from the
		// result screen cannot resume the run.
		int use_retry_life = fieldManager.GetUseRetryLife ();
		ObscuredPrefs.DeleteKey ("break");
		GameData.AddRetryLife(-use_retry_life);
		//-----
		Transform root=fsmCanvas.transform.parent.FindChild("Spawn_Root");
		// Prefabs load asynchronously in pairs, polled each frame, and are parented under
		// Spawn_Root.
		var reqResultUI = Resources.LoadAsync ("Prefabs/ResultUI_Root");
		var reqHowTo = Resources.LoadAsync ("Prefabs/HowTo_Window");
		while (!reqResultUI.isDone || !reqHowTo.isDone) {
			yield return new WaitForEndOfFrame ();
		}
		var resultUIPrefab = reqResultUI.asset as GameObject;
		var resultUIManager = Instantiate (resultUIPrefab);
		resultUIManager.transform.SetParent (root, false);
		// These tags are looked up right after instantiation, so the result prefab must carry
		// canvasResult and canvasSkillUp.
		canvasResult = GameObject.FindGameObjectWithTag ("canvasResult").transform;
		canvasSkillUp=GameObject.FindGameObjectWithTag ("canvasSkillUp").transform;
		canvasResult.gameObject.SetActive (false);
		canvasSkillUp.gameObject.SetActive (false);
		fsmCanvas.FsmVariables.GetFsmGameObject ("SET__0_RESULT_OBJ").Value = canvasResult.gameObject;
		yield return new WaitForEndOfFrame ();
		var howToPrefab = reqHowTo.asset as GameObject;
		var howToWindow = Instantiate (howToPrefab);
		PlayMakerGlobals.Instance.Variables.GetFsmGameObject ("HOWTO_OBJ").Value = howToWindow;
		fsmCanvas.FsmVariables.GetFsmGameObject ("SET__0_RESULT_OBJ").Value = canvasResult.gameObject;
		yield return new WaitForEndOfFrame ();
		// Only a defeat sends DEATH_EVENT; a clear activates the result canvas itself further
		// down.
		if (!isClear) {
			fsmCanvas.SendEvent ("DEATH_EVENT");
		}
		//---
		var reqResultWindow =  Resources.LoadAsync ("Prefabs/Result_Window");
		var reqShopUI = Resources.LoadAsync ("Prefabs/ShopUI_Root");

		while (!reqResultWindow.isDone || !reqShopUI.isDone) {
			yield return new WaitForEndOfFrame ();
		}
		// A clear plays the clear BGM and loads the ending; GameEnd has already counted this
		// clear, so a count of 1 means the first clear, which also loads the unlock screen.
		if (isClear) {
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM (BGM_ID.RESULT2,1.0f,1.0f,true);
		
			ResourceRequest reqEx = null;
			var reqEnding = Resources.LoadAsync ("Prefabs/Ending_Root");
			bool isFirstClear = GameData.GetGameClearCount () == 1;

			if (isFirstClear) {
				reqEx = Resources.LoadAsync ("Prefabs/ExUnlock_Root");
			}

			while (!reqEnding.isDone) {
				yield return new WaitForEndOfFrame ();
			}
			var endingPrefab = reqEnding.asset as GameObject;
			var endingManager = Instantiate (endingPrefab);
			endingManager.transform.SetParent (root, false);
			yield return new WaitForSeconds (0.1f);

			//---
			if (reqEx != null) {
				while (!reqEx.isDone) {
					yield return new WaitForEndOfFrame ();
				}
				var exUnlock = Instantiate (reqEx.asset as GameObject);
				exUnlock.transform.SetParent (root, false);
				yield return new WaitForSeconds (0.1f);
			}
		}
		var resultWindowPrefab = reqResultWindow.asset as GameObject;
		var resultWindow = Instantiate (resultWindowPrefab);
		resultWindow.transform.SetParent (root, false);
		canvasResultWindow = GameObject.FindGameObjectWithTag ("canvasResult2").transform;
		resultButton=GameObject.FindGameObjectWithTag ("resultButton").transform;
		canvasResultWindow.gameObject.SetActive (false);
		resultButton.gameObject.SetActive (false);

		yield return new WaitForEndOfFrame ();
		var shopUIPrefab = reqShopUI.asset as GameObject;
		var shopUI = Instantiate(shopUIPrefab);
		canvasShop = shopUI.transform;
		canvasShop.SetParent(root,false);
		//------
		howToWindow.transform.SetParent (root, false);
		//------
		if (isClear) {
			canvasResult.gameObject.SetActive (true);
		}
		// On defeat this waits until the result canvas has been activated following DEATH_EVENT.
		while (!canvasResult.gameObject.activeSelf) {
			yield return new WaitForEndOfFrame ();
		}

		var scoreWindow=canvasResult.GetChild (1);//activeSelf false ->true
		var playScorePanel = scoreWindow.GetChild (0);
		var FairyMessageRoot = scoreWindow.GetChild (1);
		var bonusRoot = playScorePanel.GetChild (3);
		playScorePanel.FindChild ("Stamina_Plate").FindChild("Stamina_Text").GetComponent<Text> ().text = "-" +use_retry_life;
		var rootStatus = playScorePanel.GetChild (5);
		// isSave true writes the rank IDs read back just below.
		UpdateEquipPlate (rootStatus, true,true);
		List<Google2u.ScoreDataRow> data = Google2u.ScoreData.Instance.Rows;
		// Score is run exp + (retry life used - 1) * bonus 0 + max combo * bonus 1 + treasures *
		// bonus 2 + NPC count * bonus 3 + the five rank scores: exp 500, 3 life with bonus 100,
		// combo 10 with bonus 5 and 2 treasures with bonus 50 give 500 + 200 + 50 + 100 before the
		// NPC and rank parts.
		int playExp = totalExp;
		int fieldExp = (use_retry_life-1) * data [0]._SCORE_BONUS;
		int comboExp = comboManager.GetMax () * data [1]._SCORE_BONUS;
		int treasureExp = treasureCount * data [2]._SCORE_BONUS;
		int npcExp = npcManager.GetCount () * data [3]._SCORE_BONUS;
		int rank_hp = ObscuredPrefs.GetInt ("rank_hp");
		int rank_stamina = ObscuredPrefs.GetInt ("rank_stamina");
		int rank_atk= ObscuredPrefs.GetInt ("rank_atk");
		int rank_def= ObscuredPrefs.GetInt ("rank_def");
		int rank_heal= ObscuredPrefs.GetInt ("rank_heal");
		var hpData=Google2u.StatusRankData.Instance.Rows [rank_hp];
		var stData=Google2u.StatusRankData.Instance.Rows [rank_stamina];
		var atkData=Google2u.StatusRankData.Instance.Rows [rank_atk];
		var defData=Google2u.StatusRankData.Instance.Rows [rank_def];
		var healData=Google2u.StatusRankData.Instance.Rows [rank_heal];
		int rankBonus = hpData._SCORE+stData._SCORE+atkData._SCORE+defData._SCORE+healData._SCORE;

		allExp = playExp + fieldExp + comboExp + treasureExp + npcExp+rankBonus;

		bonusRoot.GetChild (0).GetChild (0).GetComponent<Text> ().text = playExp.ToString ();
		bonusRoot.GetChild (1).GetChild (0).GetComponent<Text> ().text = fieldExp.ToString ();
		bonusRoot.GetChild (2).GetChild (0).GetComponent<Text> ().text = comboExp.ToString ();
		bonusRoot.GetChild (3).GetChild (0).GetComponent<Text> ().text = treasureExp.ToString ();
		bonusRoot.GetChild (4).GetChild (0).GetComponent<Text> ().text = npcExp.ToString ();
		bonusRoot.GetChild (5).GetChild (0).GetComponent<Text> ().text = rankBonus.ToString ();

		playScorePanel.GetChild (1).GetComponent<Text>().text =allExp.ToString()+"P";
		// A new record also stores the high-ranking data as JSON under ranking_data_high.
		isNewRecord = resultManager.UpdateScore (allExp, npcManager);
		if(isNewRecord){
			Ranking.RankingDataHigh dataHigh=Ranking.CreateRankingDataHigh();
			string json = JsonMapper.ToJson (dataHigh);
			ObscuredPrefs.SetString ("ranking_data_high", json);
		}
		//start data_upload
		coSendRankingEnum=SingletonMonoBehaviour<GlobalManager>.Instance.SendRankingCoroutine ();
		coSendRanking=StartCoroutine (coSendRankingEnum);


		var personalityText = playScorePanel.FindChild ("Personality_Plate").FindChild("Personality_Text").GetComponent<Text> ();
		resultManager.FlashPersonality (personalityText,npcManager);
		var rootGemIcon=rootStatus.FindChild ("Gem_Root").GetChild(1);
		Gem.SetEquipIcon (rootGemIcon);

		var tipsText=FairyMessageRoot.FindChild ("Move_Root").FindChild("Balloon").FindChild("Text").GetComponent<Text> ();
		int tipsID=-1;
		GameData.DairyTipsType type = GameData.DairyTipsType.NORMAL_ENEMY;
		// The death source picks tip row 0 to 9; STEP and unlisted sources keep tipsID at -1 and
		// go to the common tips.
		switch (deathSource) {
		case DamageSource.ARROW:
			type = GameData.DairyTipsType.ARROW;
			tipsID = 0;
			break;
		case DamageSource.FAST_ENEMY:
			type = GameData.DairyTipsType.FAST_ENEMY;
			tipsID = 1;
			break;
		case DamageSource.NORMAL_ENEMY:
			type = GameData.DairyTipsType.NORMAL_ENEMY;
			tipsID = 2;
			break;
		case DamageSource.BOMB:
			type = GameData.DairyTipsType.BOMB;
			tipsID = 3;
			break;
		case DamageSource.SHIELD_1:
			type = GameData.DairyTipsType.SHIELD_1;
			tipsID = 4;
			break;
		case DamageSource.SHIELD_3:
			type = GameData.DairyTipsType.SHIELD_3;
			tipsID = 5;
			break;
		case DamageSource.SHIELD_8:
			type = GameData.DairyTipsType.SHIELD_8;
			tipsID = 6;
			break;
		case DamageSource.MOVE:
			type = GameData.DairyTipsType.MOVE;
			tipsID = 7;
			break;
		case DamageSource.DIVIDE:
			type = GameData.DairyTipsType.DIVIDE;
			tipsID = 8;
			break;
		case DamageSource.BUFFER:
			type = GameData.DairyTipsType.BUFFER;
			tipsID = 9;
			break;
		}
		// A tip not yet seen is shown and marked seen; a seen one still shows when
		// Random.Range(0,2) returns 0; otherwise one of the ten common tips, rows 0 to 9, is
		// chosen at random.
		if(tipsID!=-1 && (GameData.IsDairyTipsEnd(type)==false || UnityEngine.Random.Range(0,2)==0)){
			GameData.SetDairyTipsEnd (type);
			var textData= Google2u.TextFairy.Instance.Rows [tipsID];

			if (GameData.GetLangueage () == SystemLanguage.Japanese) {
				tipsText.text = textData._RESULT_JP;
			
			} else {
				tipsText.text = textData._RESULT_US;
			}
		}else{
			int rnd=UnityEngine.Random.Range(0,10);
			var textData= Google2u.TextFairy.Instance.Rows [rnd];

			if (GameData.GetLangueage () == SystemLanguage.Japanese) {
				tipsText.text = textData._RESULT_COMMON_JP;

			} else {
				tipsText.text = textData._RESULT_COMMON_US;
			}
		}
	}

	private IEnumerator updateRankArrow(GameObject objArrow)
	{
		// Shows the rank-up arrow after FLOAT_RANKUP_ARROW_WAIT seconds.
		float delay = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_RANKUP_ARROW_WAIT]._DATA_VALUE_FLOAT;

		yield return new WaitForSeconds (delay);
		objArrow.SetActive (true);
	}

	private IEnumerator updateExpMeter()
	{
		// Saves a screenshot to image.png and sets the captured flag before the meter appears.
		Application.CaptureScreenshot ("image.png");
		ObscuredPrefs.SetInt ("captured", 1);


		yield return new WaitForEndOfFrame ();

		Transform SkillUpMeterWindow = canvasResult.GetChild (2);
		SkillUpMeterWindow.gameObject.SetActive (true);
		Transform meter=SkillUpMeterWindow.GetChild (0).GetChild (3).GetChild (0);
		// The bar starts at stored exp over the amount for the next level; if that amount is 0 or
		// less it starts full.
		float charaExp = GameData.GetExp ();
		float next=GameData.GetLevelUpAmount (0);
		float per=1;
		if(next>0){
			per=Mathf.Clamp(charaExp/next,0,1);
		}
		Vector3 meterScale=meter.localScale;
		meterScale.x =per;
		meter.localScale = meterScale;

		yield return new WaitForSeconds (0.5f);
		// Adds the run's totalExp and loops: each pass tweens the bar, and when exp covers the
		// requirement it shows the skill-up screen, levels up and carries the rest over, so 80
		// stored + 150 gained with 200 needed gives one level and 30 toward the next amount.
		charaExp += totalExp;
		while (true) {
			float newPer=Mathf.Clamp(charaExp/next,0,1);
			if(newPer!=per){
				LeanTween.scaleX (meter.gameObject,newPer, 0.5f);
				yield return new WaitForSeconds (1.0f);
			}else{
				yield return new WaitForSeconds (0.3f);
			}
			if (charaExp >= next) {
				yield return StartCoroutine(updateSkillUp ());
				GameData.AddLevel ();
				GameData.AddStartHpLv ();
				AchievementManager.LevelUp ();
				charaExp -= next;
				GameData.SetExp ((int)charaExp);
				next = GameData.GetLevelUpAmount (0);
				meterScale = meter.localScale;
				meterScale.x = 0;
				meter.localScale = meterScale;
				per = 0;
			} else {
				GameData.SetExp ((int)charaExp);
				break;
			}
		}

		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.RequestBanner ("BANNER_AD_UNIT_ID_1", "BANNER_AD_UNIT_ID_2", AdSize.SmartBanner, AdPosition.Bottom);

		yield return new WaitForEndOfFrame ();

		//--------ranking wait
		yield return coSendRanking;
		SkillUpMeterWindow.gameObject.SetActive(false);
		canvasResultWindow .gameObject.SetActive(true);
			Transform menuPanel=canvasResultWindow.FindChild ("Menu_Panel");
		Transform rankingPanel =canvasResultWindow.GetChild (0);
		var rankingRankPanel=rankingPanel.GetChild(0);
		bool isRankUp;
		// FlashRank fills the rank panel from allExp and reports a rank-up through isRankUp.
		bool rank1Get=resultManager.FlashRank (allExp,rankingRankPanel,out isRankUp);

		var arrow = rankingRankPanel.GetChild (2).FindChild ("RankUp_Arrow").gameObject;
		arrow.SetActive (false);
		if (isRankUp) {
			StartCoroutine (updateRankArrow (arrow));
		}
			rankingPanel.FindChild ("HScore_Score_Text").GetComponent<Text> ().text = ObscuredPrefs.GetInt("high_score")+"P";

		int use_retry_life = fieldManager.GetUseRetryLife ();
		//---
		var rootMission=canvasResultWindow.FindChild ("Mission_Panel").FindChild ("Mission_Root");
		var rootMissionContent=canvasResultWindow.FindChild ("MissionContent_Window");
		var rootMissionReward=canvasResultWindow.FindChild ("MissionReward_Root");
		resultManager.FlashMission (rootMission,rootMissionContent,rootMissionReward,use_retry_life,isClear);
		//---
		if (!isClear) {
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM (BGM_ID.RESULT,1.0f,1.0f,true);
		}
		yield return new WaitForSeconds (MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_RANK1_PANEL_WAIT]._DATA_VALUE_FLOAT);
		SingletonMonoBehaviour<GlobalManager>.Instance.adManager.ShowInterstitial ();
		// The send coroutine's last yielded value is parsed as the server reply; a new_league that
		// differs from the stored league, or from "bronze" when none is stored, is kept for
		// coChangeScene and its ID given to the window FSM.
		string json=(string)coSendRankingEnum.Current;

		var result=Json.Deserialize (json) as IDictionary;
		string league = ObscuredPrefs.GetString("league","bronze");
		string new_league=(string)result ["new_league"];
		if(league != new_league){
			newLeagueName = new_league;
			int league_id=Ranking.GetLeagueID (new_league);
			canvasResultWindow.GetComponent<PlayMakerFSM>().FsmVariables.GetFsmInt("LEAGUE_ID").Value=league_id;
			reqLeageUp = true;
		}
	}

	private void ChangeScene(string name,float time,Color color)
	{
		// Removes the touch handlers before the scene change so the static LeanTouch events stop
		// calling this object.
		ResetFinger ();
		StartCoroutine(coChangeScene (name,time,color));
	}

	private IEnumerator coChangeScene(string name,float time,Color color)
	{
		// With a pending league-up it saves the new league, shows the window, downloads that
		// league's ranking and waits for the window to close; coNewLeaguDownload is yielded either
		// way, and when it is null the yield waits one frame.
		if (reqLeageUp) {
			ObscuredPrefs.SetString ("league", newLeagueName);
			AchievementManager.LeagueUp ();
			var win = canvasResultWindow.FindChild ("LeagueUp_Window");
			win.gameObject.SetActive (true);
			var coroutine = SingletonMonoBehaviour<Ranking>.Instance.CoDownloadRanking(Ranking.NodeType.HIGH,newLeagueName);
			coNewLeaguDownload=StartCoroutine (coroutine);
			while (win.gameObject.activeSelf) {
				yield return new WaitForEndOfFrame ();
			}
		}
		yield return coNewLeaguDownload;
		SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel (name, time, color);
	}

	public void GameEnd(bool isClear=false)
	{
		// Setting isGameEnd makes IsGamePause true, stopping input and stamina; a defeat plays the
		// game-over BGM and a clear is counted before updateResult reads the count.
		isGameEnd = true;
		this.isClear = isClear;
		Music.Stop();
		if (isClear == false) {
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM (BGM_ID.GAMEOVER,1.0f,1.0f,false);
		} else {
			GameData.AddGameClearCount ();
		}
		StartCoroutine (updateResult ());
	}
	//=====================================================

	private IEnumerator coStepTreasure()
	{
		// Runs after the treasure window closes: it waits, heals FLOAT_TRUSH_HEAL_HP_COEF of max
		// HP, floored, when the old item was kept, then steps; max 200 with a coefficient of 0.1
		// heals 20.
		float afterWait = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_TREASURE_AFTER_WAIT]._DATA_VALUE_FLOAT;
		yield return new WaitForSeconds (afterWait);
		//------

		if (reqTrushHeal) {
			reqTrushHeal = false;
			float rate=MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_TRUSH_HEAL_HP_COEF]._DATA_VALUE_FLOAT;
			float heal=GetHPMax () * rate;
			Heal ((int)heal);
		}
		Step();
	}

	public void RequestNpcStep()
	{
		// Releases coStepNpc from its wait loop.
		reqNpcStep = true;
	}


	private IEnumerator coStepNpc(Equip.Type type=Equip.Type.NONE,int value=0)
	{
		// Cleared first so an earlier request cannot skip the wait below; then it sets STEP,
		// waits, closes the NPC result and sends END_NPC_EVENT to all actors.
		reqNpcStep = false;
		state = State.STEP;
		float afterWait = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_NPC_AFTER_WAIT]._DATA_VALUE_FLOAT;
		yield return new WaitForSeconds (afterWait);

		fsmNpcResult.SendEvent("END_EVENT");
		actorManager.SendEventAll ("END_NPC_EVENT");

		while (true) {
			if (reqNpcStep) {
				break;
			}
			yield return new WaitForEndOfFrame ();
		}

		// Equipment outcomes open the treasure window in place of a step, and the turn continues
		// through the treasure buttons.
		if (type == Equip.Type.NONE) {
			Step ();
		} else {
			
			Equip equip = GenerateEquip (type, value);
 			SetupTreasureWindow (equip,true);
		}
	}

	public void PushTreasureL()
	{
		// Closes the window without equipping drop_equip.
		fsmTreasure.SendEvent("END_EVENT");
		// Keeping the old item gives a heal of FLOAT_TRUSH_HEAL_HP_COEF times max HP. Taking the new item
		// gives none.
		reqTrushHeal = true;
		StartCoroutine (coStepTreasure ());
	}

	private Equip GetEquip(Equip.Type type,bool forceRing2=false)
	{
		// Any type not listed, including NONE, returns the weapon slot.
		switch (type) {
		default:
			return equip_weapon;
		case Equip.Type.ARMOR:
			return equip_armor;
		case Equip.Type.RING:
			return equip_ring;
		case Equip.Type.RING2:
			return equip_ring2;
		}
	}

	private void ChangeEquip(Equip equip)
	{
		// Types not listed also land in the weapon slot; only the weapon updates the on-screen
		// sprite and plays its change event.
		switch (equip.type) {
		default:
			equip_weapon = equip;
			imageWeapon.sprite = equip.sprite;
			fsmWeapon.SendEvent ("CHANGE_EVENT");
			break;
		case Equip.Type.ARMOR:
			equip_armor = equip;
			break;
		case Equip.Type.RING:
			equip_ring = equip;

			break;
		case Equip.Type.RING2:
			equip_ring2 = equip;
			break;
		}
		UpdateStatusPlate (statusRoot,true,false);
	}

	public void PushTreasureR()
	{
		// Equips the drop, refreshes the window's plate, then steps without the keep-old heal.
		fsmTreasure.SendEvent("CHANGE_EVENT");

		ChangeEquip (drop_equip);
		Transform statusPlate = canvasTreasure.FindChild ("Status_Plate");
		UpdateEquipPlate (statusPlate, false,false);
		StartCoroutine (coStepTreasure());
	}


	public bool IsEnding()
	{
		return isEnding;
	}
	private void CheckCurrent()
	{
		// Runs once at startup and after each step wait; it returns while paused, ended or waiting
		// on the end countdown.
		if (IsGamePause ()) {
			return;
		}
		//------------

		int fairyTextID = actorManager.GetCurrentFairyTextID ();
		// A positive fairy text ID on the current actor shows a fairy message, sent as the ending
		// or tutorial event by run type.
		if (fairyTextID > 0) {
			fsmFairy.FsmVariables.GetFsmInt ("TEXT_ID").Value = fairyTextID;
			if (IsEnding ()) {
				fsmFairy.SendEvent ("ENDING_EVENT");
			} else {
				fsmFairy.SendEvent ("TUTORIAL_EVENT");
			}
		}

		// Tutorial and ending runs act on queued commands, where TUTORIAL_END reloads Main and
		// ENDING_END ends the game as a clear; normal runs check zones, and each zone change
		// counts as an area clear and saves, except the first after a load.
		if (IsTutorial () || IsEnding ()) {
			ActorManager.Command currentCommand = actorManager.GetCurrentCommand ();

			switch (currentCommand) {
			case ActorManager.Command.TUTORIAL_END:
				EndTutorial ();
				break;
			case ActorManager.Command.ENDING_END:
				EndEnding ();
				break;
			}
		} else {
			bool areaChange=fieldManager.ChangeZone ();
			if (areaChange) {
				if (reqLoadField) {
					reqLoadField = false;
				} else {
					AchievementManager.AreaClear (fieldManager.GetID ());
					Save ();
				}
			}
		}
		// Dispatches on the current actor: items and NPCs start a coroutine kept in coUse, blanks
		// advance by themselves, arrows start their action, and enemies may show an escape or bomb
		// warning and wait for attacks.
		var type = actorManager.GetCurrentType ();
		switch (type) {
		case Actor.Type.POTION:
			coUse=StartCoroutine (coUsePosion ());
			break;
		case Actor.Type.TREASURE:
			coUse=StartCoroutine (coUseTreasure ());
			break;
		case Actor.Type.NPC:
			coUse=StartCoroutine (coMeatNpc ());
			break;
		case Actor.Type.BLANK:
			StartCoroutine(coStepBlank ());
			break;
		case Actor.Type.ARROW:
			actorManager.StartAction ();
			break;
		case Actor.Type.ENEMY:
			if(actorManager.HasCurrentEscape()){
				fsmEventMessage.SendEvent ("ESCAPE_APPEAR_EVENT");
			}else if(actorManager.HasCurrentBomb()){
				fsmEventMessage.SendEvent ("BOMB_APPEAR_EVENT");
			}
			break;
		}

	}

	IEnumerator coStepBlank()
	{
		// Blanks keep STEP for FLOAT_BLANK_WAIT, which blocks attacks, then step.
		state=State.STEP;
		var afterWait = MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_BLANK_WAIT]._DATA_VALUE_FLOAT;
		yield return new WaitForSeconds (afterWait);
		Step ();
	}

	IEnumerator coStepWait()
	{
		// After the step time, opens WAIT and applies the step drain as true damage of base +
		// field level * coefficient, so 2 + 5 * 1 = 7 at level 5; this drain can end a normal run
		// before CheckCurrent runs.
		yield return new WaitForSeconds(GameData.GetStepTime ());
		state = State.WAIT;
		int base_damage=MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_MOVE_DAMAGE_BASE]._DATA_VALUE_INT;
		int coef= MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_MOVE_DAMAGE_COEF]._DATA_VALUE_INT;

		base_damage += fieldManager.GetLevel () * coef;

		Damage (base_damage,DamageSource.STEP,true);

		CheckCurrent ();
	}

	public void Step()
	{
		// Does nothing once EndRequest is pending.
		if (reqEnd) {
			return;
		}
		skillManager.SetEnable (true);
		state = State.STEP;
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE (SE_ID.MOVE);

		// The field steps before the actors, so actors get the level and ID after this step along
		// with the HP fraction.
		fieldManager.Step ();
		int fieldID=fieldManager.GetID();
		int fieldLevel=fieldManager.GetLevel();
		actorManager.Step (fieldLevel,fieldID,GetHpRate());//level,id,hprate
		StartCoroutine (coStepWait ());
	}
	//===============================complete step sys
	//finger
	private void SetFinger()
	{
		// Subscribes to static LeanTouch events; ResetFinger removes the same five, and
		// ChangeScene calls it before loading.
		Lean.LeanTouch.OnFingerTap += OnFingerTap;
		Lean.LeanTouch.OnFingerUp += OnFingerUp;
		Lean.LeanTouch.OnSoloDrag += OnSoloDrag;
		Lean.LeanTouch.OnFingerHeldDown += OnFingerHeldDown;
		Lean.LeanTouch.OnFingerDown += OnFingerDown;
	}

	private void ResetFinger()
	{
		Lean.LeanTouch.OnFingerTap -= OnFingerTap;
		Lean.LeanTouch.OnFingerUp -= OnFingerUp;
		Lean.LeanTouch.OnSoloDrag -= OnSoloDrag;
		Lean.LeanTouch.OnFingerHeldDown -= OnFingerHeldDown;
		Lean.LeanTouch.OnFingerDown -= OnFingerDown;
	}

	//----
	private void OnFingerTap(Lean.LeanFinger finger)
	{
		if(IsGamePause()){
			return;
		}
		// A finger that moved more than 25 units (625 squared) counts as a swipe, which OnSoloDrag
		// handles.
		if (finger.SwipeDelta.sqrMagnitude > 625) {

			return;
		}
		// Taps over any UI raycast target tagged uiButton are ignored here.
		Vector2 pos=finger.ScreenPosition;
		var list=new List<RaycastResult>();
		var eventSys = EventSystem.current;
		if (eventSys!= null) {
			var pointer = new PointerEventData (eventSys);
			pointer.position = new Vector2 (pos.x, pos.y);

			list.Clear ();
			eventSys.RaycastAll (pointer,list);
			foreach(var hit in list){
				if(hit.gameObject.CompareTag("uiButton")){
					return;
				}
			}
		}
		//----汚くてすみませんoldVer
		if(state!= State.WAIT && state!=State.ITEM_WAIT){
			return;
		}
		RaycastHit hitLean;
		Ray ray=finger.GetRay();
		Actor sukibaraActor = null;
		// A physics hit whose parent has an Actor with an FSM becomes the stab target; in
		// ITEM_WAIT the same hit instead releases the item coroutine at no stamina cost.
		if (Physics.Raycast (ray, out hitLean)) {//tap slash
			Actor act=hitLean.transform.parent.GetComponent<Actor> ();
			if (act && act.GetFsm()!=null) {
				if (state == State.ITEM_WAIT) {
					state = State.ITEM_AFTER_WAIT;
					return;
				} else {
					sukibaraActor = act;
				}
			}
		}
		// In ITEM_WAIT a tap that misses the item does nothing.
		if (state == State.ITEM_WAIT) {
			return;
		}
		// A tap costs FLOAT_STAB_STAMINA_COEF times the swipe cost and uses the same rule for full stamina.
		float useStamina = GetUseStaminaValue (false);
		useStamina*= MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_STAB_STAMINA_COEF]._DATA_VALUE_FLOAT;
		if (stamina < useStamina && stamina < GetStaminaMax()) {
			fsmEventMessage.SendEvent("ST_EMPTY_EVENT");
			return;
		}
		UseStamina (useStamina);
		skillManager.CoolDown ();
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySEDelay (SE_ID.HIT_ENEMY, 0.1f);

		// A stab stops any item coroutine and damages the tapped actor with skill-adjusted attack
		// times FLOAT_STAB_ATK_COEF; a miss plays the effect 20 units into the scene and calls
		// actorManager.TurnAfter.
		bool sukibaraResult = false;
		if (sukibaraActor != null) {
			if (coUse != null) {
				StopCoroutine (coUse);
				coUse = null;
			}
			float atk = GetAtk (false);
			atk*=MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_STAB_ATK_COEF]._DATA_VALUE_FLOAT;
			sukibaraActor.DamageStab (atk);
			SingletonMonoBehaviour<EffectManager>.Instance.Create (EffectManager.Type.STAB, hitLean.transform.position);
			sukibaraResult = true;
		}
		if (sukibaraResult == false) {
			Vector3 worldPos = finger.GetWorldPosition (20);
			SingletonMonoBehaviour<EffectManager>.Instance.Create (EffectManager.Type.STAB, worldPos);
			actorManager.TurnAfter ();
		}
	}

	private void OnFingerUp(Lean.LeanFinger finger)
	{
		if(IsGamePause()){
			return;
		}
		// Clears touchFlag so the next drag can slash again; while paused the flag stays set.
		touchFlag = false;
	}

	private void OnSoloDrag(Vector2 vec)
	{
		if (CanAttack () == false) {
			return;
		}
		// Drags shorter than 25 units are ignored.
		if (vec.sqrMagnitude < 625) {
			return;
		}

		// Atan2 gives -180 to 180 degrees with 0 pointing right, the range coSlash expects.
		float rad = Mathf.Atan2 (vec.y, vec.x);
		float deg=Mathf.Rad2Deg * rad;

			//start slash
			if (touchFlag) {
				return;
			} else {
				touchFlag = true;
			}
		if (coUse != null) {
			StopCoroutine (coUse);
			coUse = null;
		}
			StartCoroutine (coSlash (deg));
		
	}

	private void OnFingerDown(Lean.LeanFinger finger)
	{
		if(IsGamePause()){
			return;
		}
	}
	private void OnFingerHeldDown(Lean.LeanFinger finger)
	{
		if(IsGamePause()){
			return;
		}
	}
	//-------------------
	private int GetNeedNextLevelExp(int field_level)
	{
		// Needed field exp is (base + coefficient * level) times FLOAT_EXPER_MODE_EXP_COEF,
		// floored: 100 + 20 * 3 = 160, times 1.5 gives 240.
		int base_exp =Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_LVUP_NEED_EXP]._DATA_VALUE_INT;
		int add_exp = Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.INT_LVUP_NEED_EXP_COEF]._DATA_VALUE_INT;
		int need_exp = base_exp + add_exp* field_level;
		need_exp = Mathf.FloorToInt (need_exp * Google2u.MainGameData.Instance.Rows [(int)GameData.DATA_ID.FLOAT_EXPER_MODE_EXP_COEF]._DATA_VALUE_FLOAT);
		return need_exp;
	}
		
	public void AddExp(int addExp,int actorFieldLevel)
	{
		// Every gain raises totalExp and the score text, but only gains from actors at the current
		// field level, or level -1, fill the field bar.
		totalExp+=addExp;
		var panel=GameObject.FindGameObjectWithTag ("canvasSoul");
		panel.GetComponent<PlayMakerFSM> ().SendEvent ("ADD_EVENT");
		textExp.text = totalExp.ToString();

		int field_level = fieldManager.GetLevel();
		if(actorFieldLevel==field_level || actorFieldLevel==-1){
			exp+= addExp;
			//-----
			int needExp=GetNeedNextLevelExp (field_level);
			float per=(float)exp / needExp;
			per=Mathf.Clamp (per, 0, 1);
			canvasFieldLv.GetChild (0).transform.localScale = new Vector3 (per, 1, 0);

			// Reaching the requirement resets exp to 0 and raises the field level, so 230 of 200
			// leaves 0 and not 30.
			if (exp >= needExp) {
				exp = 0;
				fieldManager.AddLevel ();
			}
		}
	}

	public bool CanEatFood()
	{
		// True while any of attack, defense, heal or max stamina is below its cap, measured
		// without skill ratios.
		if (GetAtk ()< atkMax) {
			return true;
		}
		if (GetDef ()< defMax) {
			return true;
		}
		if (GetHeal ()< healMax) {
			return true;
		}
		if (GetStaminaMax()< staminaMax) {
			return true;
		}
		return false;
	}

	public bool IsPinch()
	{
		// Reads the alert's active state, which Update refreshes on every unpaused frame.
		return canvasHPAlert.gameObject.activeSelf;
	}

	public void UseFood()
	{
		// Kept in coUse, so a stab tap or swipe stops it.
		coUse = StartCoroutine (coUseFood ());
	}

	public bool IsTutorial ()
	{
		// True when the tutorial-end flag was unset at Awake; the ending always counts as not
		// tutorial.
		return !isTutorialEnd;
	}

	public void PlayBGM(string bgm)
	{
		// The ending run replaces any requested track with a fixed one, and the name actually
		// played is what Save stores.
		if (IsEnding ()) {
			bgm = "BGM13";
		}
		Music.Play (bgm, string.Empty);
		this.bgm = bgm;
	}

	private void EndTutorial()
	{
		// Reloads Main, where Awake now reads the tutorial as finished.
		ChangeScene ("Main", 2, Color.white);
	}

	private void EndEnding()
	{
		// Clears the ending flag before the clear, so the next Main scene is not an ending run.
		GameData.SetEnding (false);
		GameEnd(true);
	}

	public void EndRequest()
	{
		// Starts a 2-second countdown handled in Update; until it ends, IsGamePause is true and
		// Step returns early.
		reqEnd = true;
		endTimer = 2.0f;
	}

	public void SetResultNewRecordObject()
	{
		Transform scoreWindow=canvasResult.GetChild (1);//activeSelf false ->true
		var playScorePanel = scoreWindow.GetChild (0);
		var newObj = playScorePanel.GetChild (2);

		// Shows the new-record badge only when updateResult found a new record; it never hides it.
		if (isNewRecord) {
			newObj.gameObject.SetActive (true);
		}
	}
}
