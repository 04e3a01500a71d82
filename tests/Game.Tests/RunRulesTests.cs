// Tests of the run (start and resume, slashes, enemies, items, NPCs, gem skills, fields, damage, equipment): a Main
// scene is built with the objects GameManager.Awake, ActorManager, ActorGroup, Actor, FieldManager and SkillManager
// look up (tags, named children, pools, group and actor prefabs), then the run is driven by its own code through the
// LeanTouch events, the UI buttons and frames. No physics here, so a tap's hit on an item or enemy is stood in
// for by the state it sets or by Actor.DamageStab, which the tap calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;
using Lean;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class RunRulesTests : EngineTest
{
	GameManager gm;
	ActorManager am;
	FieldManager fm;
	Transform main;
	int enemyLevel = 1;

	public RunRulesTests()
	{
		// GameManager.Start downloads a ranking board: a missing file answers at once, no network.
		Environment.SetEnvironmentVariable("RANKING_SERVER", "file://" + Path.Combine(dataPath, "none"));
		UnityEngine.Random.InitState(3);
	}

	public override void Dispose()
	{
		if (gm != null)
			Call(gm, "ResetFinger");
		base.Dispose();
		Music.SetVolume(1f);
	}

	// ---- reflection on the few private members a test reads or a missing physics hit sets

	const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	static FieldInfo Field(Type t, string name)
	{
		for (; t != null; t = t.BaseType) {
			FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
			if (f != null)
				return f;
		}
		throw new MissingFieldException(name);
	}

	static T Get<T>(object o, string name) { return (T)Field(o.GetType(), name).GetValue(o); }

	static void Set(object o, string name, object value)
	{
		FieldInfo f = Field(o.GetType(), name);
		f.SetValue(o, value is string s && f.FieldType.IsEnum ? Enum.Parse(f.FieldType, s) : value);
	}

	static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
	}

	// ---- the Main scene

	static Transform Child(Transform parent, string name, params Type[] types)
	{
		Transform t = new GameObject(name, types).transform;
		t.SetParent(parent, false);
		return t;
	}

	static Transform Tagged(string tag, params Type[] types)
	{
		GameObject go = new GameObject(tag, types);
		go.tag = tag;
		return go.transform;
	}

	static void StatusPlate(Transform root)
	{
		Child(root, "Level_Plate", typeof(Text));
		foreach (string name in new[] { "Hp_Plate", "Stamina_Plate", "Atk_Enemy_Plate", "Def_Plate", "Add_Hp_Plate", "Weight_Plate" }) {
			Transform plate = Child(root, name);
			Child(plate, "Value", typeof(Text));
			Child(plate, "Rank", typeof(Text));
		}
	}

	static void EquipPlate(Transform root)
	{
		Transform equip = Child(root, "Equip_Plate");
		foreach (string name in new[] { "Weapon_Plate", "Armor_Plate", "Ring_Plate", "Ring2_Plate" })
			Child(Child(Child(equip, name), "Icon", typeof(Image)), "Plus", typeof(Text));
		StatusPlate(Child(root, "Status_Root"));
	}

	static void TreasurePanel(Transform panel)
	{
		Child(panel, "Name_Text", typeof(Text));
		Child(panel, "Rare_Text", typeof(Text));
		Child(panel, "Icon", typeof(Image));
		Transform status = Child(panel, "Status_Root");
		foreach (string name in new[] { "E_ATK_Plate", "DEF_Plate", "E_HEAL_Plate" })
			Child(Child(status, name, typeof(Image)), "Text", typeof(Text));
	}

	static void Pool(string tag, int count, Action<Transform> make)
	{
		Transform root = Tagged(tag);
		for (int i = 0; i < count; i++) {
			Transform item = Child(root, tag + i);
			make(item);
		}
	}

	// Builds the scene and wakes GameManager. A normal run unless tutorial; queue is put before the run's own
	// first squares (ActorManager's serialized queue).
	void StartRun(Action<GameManager> setup = null, bool tutorial = false, params ActorManager.QueueData[] queue)
	{
		if (!tutorial)
			GameData.SetTutorialEnd(true);
		Host.PlaceAudioManager();

		// Prefabs: one actor model for every kind, a base with its 9 slots, a group per slot level.
		Transform prefabs = new GameObject("Prefabs").transform;
		prefabs.gameObject.SetActive(false);
		GameObject actor = Child(prefabs, "Actor").gameObject;
		Child(actor.transform, "Model", typeof(MeshRenderer));
		Transform baseSet = Child(prefabs, "Base", typeof(ActorRefer));
		baseSet.gameObject.tag = "enemySetBase";
		for (int r = 0; r < 3; r++)
			for (int c = 0; c < 3; c++)
				Child(baseSet, r + "_" + c);
		ActorRefer refer = baseSet.GetComponent<ActorRefer>();
		Func<int, List<GameObject>> many = n => Enumerable.Repeat(actor, n).ToList();
		Set(refer, "prefabShadow", Child(prefabs, "Shadow").gameObject);
		foreach (string list in new[] { "prefabs_item", "prefabs_stone", "prefabs_potion", "prefabs_arrow" })
			Set(refer, list, many(1));
		Set(refer, "prefabs_npc", many(NpcData.Instance.Rows.Max(n => n._MODEL_ID) + 1));
		Set(refer, "prefabs_foods", many(FoodData.Instance.Rows.Count));
		Set(refer, "prefabs_boss", many(EnemyBossData.Instance.Rows.Count));
		var enemy = new ActorRefer.EnemyPrefab();
		foreach (FieldInfo f in typeof(ActorRefer.EnemyPrefab).GetFields())
			f.SetValue(enemy, actor);
		Set(refer, "prefabs_enemy", Enumerable.Repeat(enemy, FieldData.Instance.Rows.Max(f => f._ENEMY_GROUP_ID) + 1).ToList());
		Func<int, GameObject> group = level => {
			ActorGroup g = Child(prefabs, "Group" + level, typeof(ActorGroup)).GetComponent<ActorGroup>();
			Set(g, "tag_1_1", level);
			Set(g, "prefabBase", baseSet.gameObject);
			return g.gameObject;
		};
		GameObject[] kinds = { group(-1), group(-3), group(-2), group(0), group(-5) };
		GameObject arrow = group(-4), enemies = group(enemyLevel);
		int sets = Math.Max(125, ActorSetData.Instance.Rows.Max(r => r._ARRAY_ID) + 1);
		var prefabSets = Enumerable.Range(0, sets).Select(i => i < 5 ? kinds[i] : i < 10 ? arrow : enemies).ToList();
		var prefabSetsBoss = Enumerable.Repeat(group(-6), EnemyBossData.Instance.Rows.Max(r => r._ARRAY_ID) + 1).ToList();
		var fields = FieldData.Instance.Rows.Select(r => r._MODEL_NAME).Distinct().Select(n => Child(prefabs, n).gameObject).ToList();
		GameObject effect = Child(prefabs, "Effect", typeof(SpriteRenderer)).gameObject;

		// Pools the actors and groups take from.
		Transform bases = Tagged("enemySetBaseRoot");
		for (int i = 0; i < 10; i++)
			UnityEngine.Object.Instantiate(baseSet.gameObject).transform.SetParent(bases, false);
		Pool("modelPlaymakerRoot", 100, t => t.gameObject.AddComponent<PlayMakerFSM>());
		Pool("canvasEnemy", 12, t => {
			Child(Child(t, "Gauge"), "Fill", typeof(Image));
			Child(t, "Weak");
			Child(t, "Alert");
			Transform shield = Child(t, "Shield");
			for (int i = 0; i < 8; i++)
				Child(shield, "Dir" + i);
			Child(t, "Chant");
			t.gameObject.SetActive(false);
		});
		Pool("canvasArrow", 4, t => t.gameObject.SetActive(false));
		Pool("effectExp", 6, t => {
			Child(t, "Over");
			Child(t, "Text", typeof(Text));
			t.gameObject.SetActive(false);
		});
		Tagged("trushRoot");
		GameObject fx = new GameObject("EffectManager");
		fx.SetActive(false);
		EffectManager effects = fx.AddComponent<EffectManager>();
		effects.effectList = Enumerable.Repeat(effect, Enum.GetValues(typeof(EffectManager.Type)).Length).ToList();
		effects.EffectNode = Child(fx.transform, "EffectNode");
		fx.SetActive(true);

		// The scene's UI and the objects found by tag.
		Tagged("damagePoint", typeof(Text));
		Tagged("healPoint", typeof(Text));
		foreach (string tag in new[] { "canvasEventMessage", "fairyRoot", "storyRoot", "canvasSoul" })
			Tagged(tag, typeof(PlayMakerFSM));
		Tagged("pauseRoot");
		Tagged("MainCamera", typeof(Camera), typeof(ColorCorrectionCurves));
		Transform lights = Tagged("Lights");
		Child(lights, "Directional", typeof(Light));
		Child(lights, "Point", typeof(Light));
		Child(Child(Tagged("canvasPlayer"), "Player"), "Weapon", typeof(Image), typeof(PlayMakerFSM));
		Child(Tagged("comboRoot", typeof(PlayMakerFSM)), "Combo_Text", typeof(Text));
		Transform gems = Tagged("canvasGemSkill");
		for (int i = 0; i < 5; i++) {
			Transform slot = Child(gems, "Gem" + i, typeof(Button), typeof(PlayMakerFSM));
			Child(slot, "Icon", typeof(Image));
			Child(slot, "Count", typeof(Text));
		}
		Transform canvas = new GameObject("Canvas").transform;
		Child(canvas, "Spawn_Root");
		Child(canvas, "Fade", typeof(Image)).gameObject.SetActive(false);
		main = Child(canvas, "MainCanvas", typeof(PlayMakerFSM));
		main.gameObject.tag = "mainCanvas";
		Transform hp = Child(main, "HP_Base", typeof(RectTransform), typeof(PlayMakerFSM));
		Child(hp, "HpAlert");
		Child(hp, "Damage", typeof(RectTransform));
		Child(hp, "Bar", typeof(RectTransform));
		Child(hp, "HP_Text", typeof(Text));
		Child(Child(main, "ST_Base", typeof(RectTransform)), "Bar", typeof(RectTransform));
		Child(Child(main, "Score_Plate"), "Text", typeof(Text));
		StatusPlate(Child(main, "Status_Root"));
		Child(main, "TouchGuide_Root");
		Transform levelPoint = Child(main, "LevelPoint_Window", typeof(PlayMakerFSM));
		EquipPlate(Child(levelPoint, "Status_Plate"));
		Child(Child(levelPoint, "Point_Plate"), "Text", typeof(Text));
		Transform buttons = Child(levelPoint, "Btn_Root");
		for (int i = 0; i < 4; i++) {
			Transform button = Child(buttons, "Btn" + i);
			Child(button, "Icon");
			Child(button, "Text", typeof(Text));
		}
		levelPoint.gameObject.SetActive(false);
		Transform npc = Child(main, "Npc_Window");
		Child(npc, "Event_Text", typeof(Text));
		Child(npc, "Comment_Text", typeof(Text));
		Transform npcButtons = Child(npc, "Btn_Root");
		for (int i = 0; i < 3; i++)
			Child(npcButtons, "Btn" + i, typeof(Text));
		Child(Child(Child(main, "NpcResult_Root", typeof(PlayMakerFSM)), "CommentResult_Root"), "Text", typeof(Text));
		Transform treasure = Child(main, "Treasure_Window", typeof(RectTransform), typeof(PlayMakerFSM));
		TreasurePanel(Child(treasure, "Treasure_Panel_R"));
		TreasurePanel(Child(treasure, "Treasure_Panel_L"));
		EquipPlate(Child(treasure, "Status_Plate"));
		treasure.gameObject.SetActive(false);
		Transform fieldName = Child(main, "FieldName_Root");
		Child(fieldName, "Area", typeof(Text));
		Child(fieldName, "Name", typeof(Text));
		Transform fieldLv = Child(main, "FieldLv_Plate");
		Child(fieldLv, "Bar");
		Child(fieldLv, "Level", typeof(Text));
		Child(fieldLv, "Name", typeof(Text));
		Transform cutin = Child(Child(main, "GemSkillCutin_Root", typeof(PlayMakerFSM)), "Cutin_Plate");
		Child(cutin, "Name_Text", typeof(Text));
		Child(cutin, "Comment_Text", typeof(Text));

		// The object with the three managers, four squares ahead of the player.
		GameObject go = new GameObject("GameManager");
		go.SetActive(false);
		am = go.AddComponent<ActorManager>();
		am.actorRoot = new GameObject("ActorRoot").transform;
		am.actorPos = new GameObject("ActorPos").transform;
		for (int i = 0; i < 4; i++)
			Child(am.actorPos, "Pos" + i).localPosition = new Vector3(0, 0, 10 * i);
		am.prefabSets = prefabSets;
		am.prefabSetsBoss = prefabSetsBoss;
		Set(am, "queue", queue.ToList());
		fm = go.AddComponent<FieldManager>();
		fm.fieldRoot = new GameObject("FieldRoot").transform;
		Child(fm.fieldRoot, "Tile");
		fm.prefabFields = fields;
		gm = go.AddComponent<GameManager>();
		setup?.Invoke(gm);
		go.SetActive(true);
	}

	static ActorManager.QueueData Square(Actor.Type type, int tutorialEventID = 0)
	{
		return new ActorManager.QueueData(type, ActorManager.Command.NONE, 0, tutorialEventID);
	}

	static ActorManager.QueueData[] Squares(int count, Actor.Type type)
	{
		return Enumerable.Range(0, count).Select(i => Square(type)).ToArray();
	}

	// The level (1..16) of the first field's enemy group whose row fits.
	static int Level(Func<EnemyDataRow, bool> fits)
	{
		int group = FieldData.Instance.Rows[0]._ENEMY_GROUP_ID;
		return Enumerable.Range(1, 16).First(l => fits(EnemyData.Instance.Rows[group * 16 + l - 1]));
	}

	static float F(GameData.DATA_ID id) { return MainGameData.Instance.Rows[(int)id]._DATA_VALUE_FLOAT; }

	static int I(GameData.DATA_ID id) { return MainGameData.Instance.Rows[(int)id]._DATA_VALUE_INT; }

	static PlayMakerFSM Fsm(string tag) { return GameObject.FindGameObjectWithTag(tag).GetComponent<PlayMakerFSM>(); }

	float Hp { get { return Get<float>(gm, "hp"); } }

	string State { get { return Get<object>(gm, "state").ToString(); } }

	Actor[] Front() { return am.GetCurrentActorGroup().GetComponentsInChildren<Actor>().Where(a => a.GetState() == Actor.State.WAIT).ToArray(); }

	// The next scene. GameManager leaves the static touch events only in ChangeScene, so the old one is taken off.
	void Restart()
	{
		Call(gm, "ResetFinger");
		EngineLoop.Reset();
		Gem.Clean();
	}

	// A tap on the item on screen: what OnFingerTap sets when its ray hits the item.
	void TapItem() { Set(gm, "state", "ITEM_AFTER_WAIT"); }

	static readonly Dictionary<Actor.Dir, Vector2> Swipe = new Dictionary<Actor.Dir, Vector2> {
		{ Actor.Dir.RIGHT, new Vector2(100, 0) }, { Actor.Dir.UP_RIGHT, new Vector2(100, 100) },
		{ Actor.Dir.UP, new Vector2(0, 100) }, { Actor.Dir.UP_LEFT, new Vector2(-100, 100) },
		{ Actor.Dir.LEFT, new Vector2(-100, 0) }, { Actor.Dir.DOWN_LEFT, new Vector2(-100, -100) },
		{ Actor.Dir.DOWN, new Vector2(0, -100) }, { Actor.Dir.DOWN_RIGHT, new Vector2(100, -100) },
	};

	static void Slash(Actor.Dir dir)
	{
		LeanTouch.RaiseSoloDrag(Swipe[dir]);
		LeanTouch.RaiseFingerUp(new LeanFinger());
	}

	// A slash away from the actor's weak point.
	static void SlashPlain(Actor actor) { Slash(Swipe.Keys.First(d => d != Get<Actor.Dir>(actor, "dirWeak"))); }

	float Scaled(float atk)
	{
		int k = I(GameData.DATA_ID.INT_PLAYER_DAMAGE_COEF);
		return Mathf.Floor(atk * ((float)k / (k + (float)Call(gm, "GetDef", false))));
	}

	// Runs frames until done, doing what the player would: confirm items, stab enemies, spend level points.
	bool Drive(Func<bool> done, int frames = 6000)
	{
		Transform levelPoint = main.FindChild("LevelPoint_Window");
		return EngineLoop.RunUntil(() => {
			if (gm.GetLevelPoint() > 0 && levelPoint.gameObject.activeSelf)
				gm.PushLevelUpAtk();
			if (levelPoint.GetComponent<PlayMakerFSM>().SentEvents.Remove("END_EVENT"))
				levelPoint.gameObject.SetActive(false);
			if (State == "ITEM_WAIT")
				TapItem();
			else if (gm.CanAttack() && Front().FirstOrDefault(a => a.IsActorKindEnemy()) is Actor a)
				a.DamageStab(1e7f);
			return done();
		}, frames);
	}

	// ==== one test per job

	// Resume: the "break" save of a run, read back by the next Awake, is written again unchanged.
	[Fact]
	public void ResumedRunSavesBackTheBreakItLoaded()
	{
		Gem.Generate(31);
		Gem.SetGemState(0, Gem.State.EQUIP);
		StartRun();
		Assert.True(ObscuredPrefs.HasKey("break"));
		var data = JsonMapper.ToObject<GameManager.SaveData>(ObscuredPrefs.GetString("break"));
		data.hp = 37; data.stamina = 12.5; data.stamina_timer = 0.25; data.stamina_heal = 3;
		data.add_hp = 20; data.add_stamina = 5; data.add_atk = 3; data.add_def = 4; data.add_heal = 2;
		data.add_level_atk = 2; data.add_level_def = 3; data.add_level_heal = 4; data.add_level_stamina = 5;
		data.exp = 7; data.exp_total = 321; data.treasure_count = 2; data.bgm = "BGM3";
		data.equip = new List<int> { new Equip(Equip.Type.WEAPON, 5, 2, false).uid, new Equip(Equip.Type.ARMOR, 4, 1, false).uid,
			new Equip(Equip.Type.RING, 3, 0, false).uid, new Equip(Equip.Type.RING2, 2, 0, true).uid };
		data.combo = new List<int> { 3, 12 };
		data.field = new List<object> { 1, 4, 2, 0, 5, 1, 1, false, true };
		data.skill = new List<SkillManager.SaveData> { new SkillManager.SaveData { RecastCounter = 2, Timer = 1.5 } };
		data.actor_manager = new List<int> { 1, 2, 0, 1 };
		data.actor_queue.Add(new ActorManager.QueueData(Actor.Type.TREASURE, ActorManager.Command.NONE, 5));
		string saved = JsonMapper.ToJson(data);
		ObscuredPrefs.SetString("break", saved);

		Restart();
		StartRun();

		Assert.Equal(37f, Hp);
		Assert.Equal(1, fm.GetID());
		Assert.Equal("BGM3", Music.MusicName);
		Assert.Equal("2 - 2", main.FindChild("FieldLv_Plate").GetChild(1).GetComponent<Text>().text);
		ObscuredPrefs.DeleteKey("break");
		Call(gm, "Save");
		Assert.Equal(saved, ObscuredPrefs.GetString("break"));
	}

	// Slash: a slash hits the front enemy for the player's attack, costs stamina and counts the combo; the
	// kill gives its exp and walks on, and the step costs hp.
	[Fact]
	public void SlashesKillTheFrontEnemyForExpAndTheStepCostsHp()
	{
		enemyLevel = Level(r => r._HP_BASE > 30 && (r._FOOD_TYPE == -1 || FoodData.Instance.Rows[r._FOOD_TYPE]._DROP_RATE == 0));
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.NORMAL, false, Square(Actor.Type.ENEMY));
		Actor enemy = Front().Single();
		float hp0 = Get<float>(enemy, "hp"), atk = gm.GetAtk(false), stamina0 = Get<float>(gm, "stamina");

		SlashPlain(enemy);

		Assert.Equal(hp0 - atk, Get<float>(enemy, "hp"));
		Assert.Equal(stamina0 - (float)Call(gm, "GetUseStaminaValue", false), Get<float>(gm, "stamina"));
		Assert.Equal(new List<int> { 1, 1 }, gm.comboManager.Save());
		Assert.Contains("DAMAGE_EVENT", enemy.GetFsm().SentEvents);
		int hits = 1, exp = Get<int>(enemy, "exp");
		while (enemy.GetState() == Actor.State.WAIT && hits < 100) {
			SlashPlain(enemy);
			hits++;
		}
		Assert.Equal(Actor.State.DEAD, enemy.GetState());
		Assert.Equal(hits, gm.comboManager.GetMax());
		int total = Get<int>(gm, "totalExp");
		Assert.True(total >= exp);
		Assert.Equal(total.ToString(), main.FindChild("Score_Plate").GetChild(0).GetComponent<Text>().text);
		Assert.Equal("STEP", State);

		float before = Hp;
		Assert.True(EngineLoop.RunUntil(() => Hp < before, 600));
		Assert.Equal(I(GameData.DATA_ID.INT_MOVE_DAMAGE_BASE) + fm.GetLevel() * I(GameData.DATA_ID.INT_MOVE_DAMAGE_COEF), before - Hp);
	}

	// Slash: a first-hit kill adds exp only for the damage past the enemy's hp; none past it, none added.
	[Fact]
	public void FirstHitKillWithNoDamagePastTheHpGivesThePlainExp()
	{
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.NORMAL, false, Square(Actor.Type.ENEMY));
		Actor enemy = Front().Single();
		Set(enemy, "hp", 100f);

		enemy.DamageStab(100f);

		Assert.Equal(Actor.State.DEAD, enemy.GetState());
		Assert.Equal(Get<int>(enemy, "exp"), Get<int>(gm, "totalExp"));
	}

	// Enemies: the front enemy attacks when its timer runs out; the hit is cut by the player's defence.
	[Fact]
	public void FrontEnemyAttacksWhenItsTimerRunsOut()
	{
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.NORMAL, false, Square(Actor.Type.ENEMY));
		Actor enemy = Front().Single();
		float before = Hp;

		Assert.True(EngineLoop.RunUntil(() => Hp < before, 1200));

		Assert.Equal(Scaled(Get<float>(enemy, "atk")), before - Hp);
		Assert.Contains("ATTACK_EVENT", enemy.GetFsm().SentEvents);
		Assert.Contains("DAMAGE_EVENT", main.GetComponent<PlayMakerFSM>().SentEvents);
	}

	void OpenTreasure(int fieldLevel = 0)
	{
		StartRun(null, false, Square(Actor.Type.TREASURE));
		Assert.Equal("ITEM_WAIT", State);
		if (fieldLevel > 0)
			Set(fm, "field_level", fieldLevel);
		TapItem();
		Assert.True(EngineLoop.RunUntil(() => main.FindChild("Treasure_Window").gameObject.activeSelf, 600));
	}

	// Treasure: a treasure square draws an item near the field level into the right panel beside the worn one;
	// taking it puts it on and walks on.
	[Fact]
	public void TreasureShowsTheDrawnItemAndTakingItEquipsIt()
	{
		OpenTreasure();
		Equip drop = Get<Equip>(gm, "drop_equip");
		Equip worn = (Equip)Call(gm, "GetEquip", drop.type, false);
		Transform window = main.FindChild("Treasure_Window");
		Transform right = window.FindChild("Treasure_Panel_R");
		Assert.Equal(drop.name + (drop.plus > 0 ? "+" + drop.plus : ""), right.FindChild("Name_Text").GetComponent<Text>().text);
		Assert.Equal(worn.name, window.FindChild("Treasure_Panel_L").FindChild("Name_Text").GetComponent<Text>().text);
		float cost = drop.stamina - drop.stamina * drop.plus * 0.1f * F(GameData.DATA_ID.FLOAT_EQUIP_PLUS_MAX);
		Assert.Equal(cost.ToString("F1"), right.FindChild("Status_Root").FindChild("E_HEAL_Plate").GetComponentInChildren<Text>().text);
		Assert.InRange(drop.id, 1, 5);
		int code = new[] { Equip.Type.WEAPON, Equip.Type.RING2, Equip.Type.ARMOR, Equip.Type.RING }.ToList().IndexOf(drop.type);
		Assert.Equal(code, window.GetComponent<PlayMakerFSM>().FsmVariables.GetFsmInt("EQUIP_TYPE").Value);
		Assert.Equal(1, Get<int>(gm, "treasureCount"));

		gm.PushTreasureR();

		Assert.Same(drop, Call(gm, "GetEquip", drop.type, false));
		Assert.Contains("CHANGE_EVENT", window.GetComponent<PlayMakerFSM>().SentEvents);
		Assert.True(EngineLoop.RunUntil(() => State == "STEP", 600));
	}

	// Treasure: deep in a run (field level 42 draws ids 37-42) the item has its name and taking it walks on;
	// every EquipData id has a name.
	[Fact]
	public void DeepTreasureHasItsNameAndTheRunGoesOn()
	{
		OpenTreasure(42);
		Equip drop = Get<Equip>(gm, "drop_equip");
		Assert.InRange(drop.id, 37, 42);
		Assert.Equal(drop.name + (drop.plus > 0 ? "+" + drop.plus : ""), main.FindChild("Treasure_Window").FindChild("Treasure_Panel_R").FindChild("Name_Text").GetComponent<Text>().text);
		gm.PushTreasureR();
		Assert.True(EngineLoop.RunUntil(() => State == "STEP", 600));
		Assert.All(Enumerable.Range(0, EquipData.Instance.Rows.Count), id => Assert.NotEmpty(new Equip(Equip.Type.WEAPON, id, 0, false).name));
	}

	// NPC: the NPC square opens the NPC window with the drawn NPC (a resumed run keeps it); a choice closes it,
	// shows the outcome's text, pays its reward and personality, and the NPC's RequestNpcStep walks on.
	[Fact]
	public void NpcChoiceShowsItsOutcomePaysItsRewardThenRequestNpcStepWalksOn()
	{
		// Resumed with NPC 37 drawn; its choice 3 adds max hp 10/5/-5 and brave 1.
		StartRun(null, false, Square(Actor.Type.NPC), Square(Actor.Type.BLANK));
		var data = JsonMapper.ToObject<GameManager.SaveData>(ObscuredPrefs.GetString("break"));
		data.npc = new List<int> { 37, -1, -1, 0, 0, 0, 0 };
		data.add_hp = 20;
		ObscuredPrefs.SetString("break", JsonMapper.ToJson(data));
		Restart();
		StartRun();
		Assert.Equal("NPC_WAIT", State);
		Transform window = main.FindChild("Npc_Window");
		NpcText_ENGRow texts = NpcText_ENG.Instance.Rows[37];
		Assert.True(window.gameObject.activeSelf);
		Assert.Equal(new[] { texts._EVENT_TEXT, texts._COMMENT_TEXT, texts._BTN1_TEXT, texts._BTN2_TEXT, texts._BTN3_TEXT },
			window.GetComponentsInChildren<Text>().Select(t => t.text));
		float hpMax = (float)Call(gm, "GetHPMax");

		gm.PushNpcButton3();

		Transform result = main.FindChild("NpcResult_Root");
		PlayMakerFSM fsm = result.GetComponent<PlayMakerFSM>();
		int outcome = Array.IndexOf(new[] { "GREAT_SUCCESS_EVENT", "SUCCESS_EVENT", "FAILED_EVENT" }, fsm.SentEvents.Single());
		NpcDataRow row = NpcData.Instance.Rows[37];
		Assert.False(window.gameObject.activeSelf);
		Assert.True(result.gameObject.activeSelf);
		Assert.Equal(new[] { texts._COMMENT_RESULT3_TEXT, texts._COMMENT_RESULT_SUCCESS_3_TEXT, texts._COMMENT_RESULT_FAILD_3_TEXT }[outcome],
			result.GetComponentInChildren<Text>().text);
		Assert.Equal(hpMax + new[] { row._GREAT_SUCCESS_VALUE3, row._SUCCESS_VALUE3, row._FAILED_VALUE3 }[outcome], (float)Call(gm, "GetHPMax"));
		Assert.Equal(1, gm.npcManager.GetPersonality(NpcManager.PersonalityType.BRAVE));
		Assert.Equal(1, gm.npcManager.GetCount());

		// The result closes after its wait and tells the NPC, which asks for the step.
		Assert.True(EngineLoop.RunUntil(() => fsm.SentEvents.Contains("END_EVENT"), 600));
		Assert.Contains("END_NPC_EVENT", am.GetCurrentActorGroup().GetComponentInChildren<Actor>().GetFsm().SentEvents);
		EngineLoop.RunFrames(60);
		Assert.Equal(Actor.Type.NPC, am.GetCurrentType());
		Run(new HutongGames.PlayMaker.Actions.RequestNpcStep());
		Assert.True(EngineLoop.RunUntil(() => am.GetCurrentType() == Actor.Type.BLANK, 600));
	}

	// Skills: each slash or tap counts an equipped gem's recast down and readies it at 0; using it shows the cut-in.
	[Fact]
	public void GemRecastCountsDownPerTapAndUseShowsTheCutin()
	{
		Gem.Generate(1);
		Gem.SetGemState(0, Gem.State.EQUIP);
		StartRun(null, false, Square(Actor.Type.ENEMY));
		Transform slot = GameObject.FindGameObjectWithTag("canvasGemSkill").transform.GetChild(0);
		GemItemDataRow row = GemItemData.Instance.Rows[1];
		Assert.False(slot.GetComponent<Button>().interactable);

		for (int i = 0; i < row._RECAST_VALUE; i++) {
			Assert.Empty(slot.GetComponent<PlayMakerFSM>().SentEvents);
			LeanTouch.RaiseFingerTap(new LeanFinger());
			Set(gm, "stamina", (float)Call(gm, "GetStaminaMax"));
		}

		Assert.Equal(new[] { "CAST_EVENT" }, slot.GetComponent<PlayMakerFSM>().SentEvents);
		gm.UseSkill(0);
		Transform plate = main.FindChild("GemSkillCutin_Root").FindChild("Cutin_Plate");
		Assert.Equal(TextGemItem.Instance.Rows[1]._TEXT_NAME_US, plate.FindChild("Name_Text").GetComponent<Text>().text);
		Assert.Contains("START_EVENT", plate.parent.GetComponent<PlayMakerFSM>().SentEvents);
	}

	// Fields: at the field's last level the boss run is queued (potion, cut-in, boss music, boss, field change);
	// past the boss the CHANGE_FIELD square switches to the next field (event, music, tiles, label, story) and
	// the run is saved there.
	[Fact]
	public void LastFieldLevelStagesTheBossAndPassingItChangesTheField()
	{
		StartRun(g => g.debugImmortal = true, false, Squares(4, Actor.Type.BLANK));
		Assert.True(Drive(() => Get<int>(fm, "step_count") == 3));
		int total = I(GameData.DATA_ID.INT_FIELD_CHANGE_NEED_LV);
		for (int i = 0; i < total + 1; i++)
			gm.AddExp(100000, -1);
		// The extra level is refused until the field changes; the boss run is queued behind the run's squares.
		Assert.Equal((total, 1), (fm.GetLevel(), fm.GetID()));
		var run = am.SaveQueue().Select(q => q.command == ActorManager.Command.NONE ? q.type.ToString() : q.command.ToString()).ToList();
		int boss = run.IndexOf("BOSS");
		Assert.Equal(new[] { "BGM_STOP", "POTION", "CUTIN_BOSS" }, run.Skip(run.IndexOf("BGM_STOP")).Where(q => q != "BLANK").Take(3));
		Assert.Equal("BGM_BOSS", run[boss - 1]);
		Assert.Equal("CHANGE_FIELD", run[boss + I(GameData.DATA_ID.INT_BOSS_AFTER_BLANK_NUM) + 1]);
		Assert.Equal(I(GameData.DATA_ID.INT_FIELD_START_BLANK_NUM), run.Count - run.IndexOf("CHANGE_FIELD") - 1);
		PlayMakerFSM canvas = main.GetComponent<PlayMakerFSM>();

		Assert.True(Drive(() => canvas.SentEvents.Contains("F_CHANGE_EVENT")));

		Assert.Contains("BOSS_APPEAR_EVENT", canvas.SentEvents);
		FieldDataRow row = FieldData.Instance.Rows[1];
		Assert.Equal("BGM" + row._BGM_ID, Music.MusicName);
		var save = JsonMapper.ToObject<GameManager.SaveData>(ObscuredPrefs.GetString("break"));
		Assert.Equal(1, (int)save.field[0]);
		// The new field's name and story show on its second square.
		PlayMakerFSM story = Fsm("storyRoot");
		story.SentEvents.Clear();
		Assert.True(Drive(() => Get<int>(fm, "step_count") == 2));
		Assert.Equal("2 - 1", main.FindChild("FieldLv_Plate").GetChild(1).GetComponent<Text>().text);
		Assert.Equal(new[] { "FIELD_EVENT" }, story.SentEvents);
		Assert.Equal(1, story.FsmVariables.GetFsmInt("FIELD_ID").Value);
		Assert.All(fm.fieldRoot.Cast<Transform>(), t => Assert.StartsWith(row._MODEL_NAME, t.name));
	}

	// Damage: damage that takes the last hp ends the run by its source; the run's save is dropped and the
	// field's retry life is paid.
	[Fact]
	public void LethalDamageEndsTheRunAndPaysTheRetryLife()
	{
		StartRun();
		int lives = GameData.GetRetryLife();

		gm.Damage(99999, GameManager.DamageSource.BOMB);

		Assert.Equal(0f, Hp);
		Assert.Equal(GameManager.DamageSource.BOMB, gm.deathSource);
		Assert.True(gm.IsGamePause());
		Assert.False(Music.IsPlaying);
		Assert.False(ObscuredPrefs.HasKey("break"));
		Assert.Equal(lives - 1, GameData.GetRetryLife());
		Assert.Equal("-" + Scaled(99999), GameObject.FindGameObjectWithTag("damagePoint").GetComponent<Text>().text);
	}

	// Equipment: an item's uid keeps id, plus and the unique flag; its stats, icon and name come from its tables.
	[Fact]
	public void EquipFromUidHasItsTableStatsIconAndName()
	{
		Equip weapon = new Equip(Equip.Type.WEAPON, new Equip(Equip.Type.WEAPON, 5, 3, false).uid);
		EquipDataRow row = EquipData.Instance.Rows[5];
		Assert.Equal((5, 3, false), (weapon.id, weapon.plus, weapon.unique));
		Assert.Equal((row._RARE, row._WEAPON_STAMINA_DATA, row._WEAPON_DATA, 0f), (weapon.rare, weapon.stamina, weapon.atk, weapon.def));
		Assert.Equal(row._WEAPON_ICON, weapon.sprite.name);
		Assert.Equal(TextListEquip.Instance.Rows[5]._TEXT_WEAPON_US, weapon.name);

		GameData.SetLanguage(SystemLanguage.Japanese);
		Equip unique = new Equip(Equip.Type.ARMOR, new Equip(Equip.Type.ARMOR, 2, 0, true).uid);
		UniqueEquipDataRow u = UniqueEquipData.Instance.Rows[2];
		Assert.True(unique.unique);
		Assert.Equal((u._ARMOR_RARE, (float)u._ARMOR_ATK, (float)u._ARMOR_DEF), (unique.rare, unique.atk, unique.def));
		Assert.Equal(TextListUniqueEquip.Instance.Rows[2]._TEXT_ARMOR_JP, unique.name);
	}

	// ==== rules the jobs rest on

	// Resume: a tutorial run plays TutorialData and is never saved; the flag is set at once.
	[Fact]
	public void TutorialRunPlaysTheTutorialTableAndIsNotSaved()
	{
		StartRun(null, true);

		Assert.True(gm.IsTutorial());
		Assert.True(GameData.IsTutorialEnd());
		Assert.False(ObscuredPrefs.HasKey("break"));
		Assert.Equal(TutorialData.Instance.Rows.Sum(r => r._EVENT_LEN) - 4, am.SaveQueue().Count);
		Assert.Equal(ActorManager.Command.TUTORIAL_END, am.SaveQueue().Last(q => q.command != ActorManager.Command.NONE).command);
		// The first block's fairy line is sent at the start.
		PlayMakerFSM fairy = Fsm("fairyRoot");
		Assert.Contains("TUTORIAL_EVENT", fairy.SentEvents);
		Assert.Equal("Here comes an enemy! Swipe across it to slash.", GameData.GetMessage(fairy.FsmVariables.GetFsmInt("TEXT_ID").Value));
	}

	// Resume: StartEnding saves the run; the next Awake resumes it as the ending with EndingData and its music.
	[Fact]
	public void StartEndingResumesAsTheEndingRun()
	{
		StartRun();
		gm.StartEnding();
		Assert.True(GameData.IsEnding());

		Restart();
		StartRun();

		Assert.True(gm.IsEnding());
		Assert.Equal("BGM13", Music.MusicName);
		Assert.Null(GameObject.FindGameObjectWithTag("pauseRoot"));
		Assert.Equal(EndingData.Instance.Rows.Sum(r => r._EVENT_LEN) - 4, am.SaveQueue().Count);
		gm.Damage(99999, GameManager.DamageSource.ARROW);
		Assert.Equal(1f, Hp);
	}

	// Slash: an actor off the centre is hit only along its own axis; its weak point takes F2 times the attack.
	[Fact]
	public void OffCentreActorIsHitOnlyAlongItsAxisAndHardOnItsWeakPoint()
	{
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.NORMAL, false, Square(Actor.Type.ENEMY));
		Actor enemy = Front().Single();
		Set(enemy, "dirPos", Actor.Dir.LEFT);
		Set(enemy, "dirWeak", Actor.Dir.RIGHT);
		float hp0 = Get<float>(enemy, "hp");

		Slash(Actor.Dir.UP);
		Assert.Equal(hp0, Get<float>(enemy, "hp"));
		Assert.Equal(0, gm.comboManager.GetMax());

		Set(enemy, "hp", 1e6f);
		Set(enemy, "dirWeak", Actor.Dir.RIGHT);
		Slash(Actor.Dir.RIGHT);
		Assert.Equal(1e6f - gm.GetAtk(false) * F(GameData.DATA_ID.FLOAT_CRITICAL_DAMAGE), Get<float>(enemy, "hp"));
	}

	// Stamina: a slash is refused below its cost unless stamina is full.
	[Fact]
	public void SlashBelowItsStaminaCostIsRefused()
	{
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.NORMAL, false, Square(Actor.Type.ENEMY));
		Actor enemy = Front().Single();
		Set(enemy, "hp", 1e6f);
		Set(gm, "stamina", (float)Call(gm, "GetUseStaminaValue", false) - 0.5f);

		SlashPlain(enemy);

		Assert.Equal(1e6f, Get<float>(enemy, "hp"));
		Assert.Contains("ST_EMPTY_EVENT", Fsm("canvasEventMessage").SentEvents);
	}

	// Combo: shown from 2 hits, the fairy cheers each 10th, exp is scaled by count^F40, a hit taken resets it.
	[Fact]
	public void ComboCountsHitsCheersEachTenthAndAHitTakenResetsIt()
	{
		StartRun();
		Transform root = Get<Transform>(gm.comboManager, "root");
		for (int i = 0; i < 10; i++)
			gm.comboManager.Inc();

		Assert.True(root.gameObject.activeSelf);
		Assert.Equal("10", root.FindChild("Combo_Text").GetComponent<Text>().text);
		Assert.Contains("GOOD_EVENT", Fsm("fairyRoot").SentEvents);
		Assert.Equal(Mathf.Pow(10, F(GameData.DATA_ID.FLOAT_EXP_COMBO_COEF)), gm.comboManager.GetExpRate());

		gm.Damage(50, GameManager.DamageSource.NORMAL_ENEMY);

		Assert.False(root.gameObject.activeSelf);
		Assert.Equal(new List<int> { 0, 10 }, gm.comboManager.Save());
	}

	// Enemies: the square draw follows the MainGameData weights: no potion at full hp, no more treasures,
	// arrows or NPCs than the area maximum.
	[Fact]
	public void SquareDrawKeepsToTheWeightsAndAreaMaximums()
	{
		StartRun(g => g.debugImmortal = true);
		var seen = new List<Actor.Type>();
		for (int i = 0; i < 60; i++) {
			am.Step(0, 0, 1f);
			seen.Add((Actor.Type)am.SaveActors().Last()[1]);
			EngineLoop.RunFrames(2);
		}

		Assert.DoesNotContain(Actor.Type.POTION, seen);
		Assert.InRange(seen.Count(t => t == Actor.Type.TREASURE), 0, I(GameData.DATA_ID.INT_AREA_MAX_TREASURE));
		Assert.InRange(seen.Count(t => t == Actor.Type.ARROW), 0, I(GameData.DATA_ID.INT_AREA_MAX_ARROW));
		Assert.InRange(seen.Count(t => t == Actor.Type.NPC), 0, I(GameData.DATA_ID.INT_AREA_MAX_NPC));
		Assert.True(seen.Count(t => t == Actor.Type.ENEMY) > seen.Count / 2);
		Assert.Equal(new List<int> { seen.Count(t => t == Actor.Type.TREASURE), 0, seen.Count(t => t == Actor.Type.ARROW),
			seen.Count(t => t == Actor.Type.NPC) }, am.Save());
	}

	// Enemies: a splitting enemy that survives a hit becomes two with its hp left.
	[Fact]
	public void DividingEnemySplitsInTwoWithItsHpLeft()
	{
		enemyLevel = Level(r => r._HP_BASE > 60);
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.DIVIDE, false, Square(Actor.Type.ENEMY));
		Actor enemy = Front().Single();
		float left = Get<float>(enemy, "hp") - gm.GetAtk(false);

		SlashPlain(enemy);

		Actor[] pieces = Front();
		Assert.Equal(2, pieces.Length);
		Assert.All(pieces, p => Assert.Equal(left, Get<float>(p, "hp")));
		Assert.All(pieces, p => Assert.Contains("MULTIPLY_EVENT", p.GetFsm().SentEvents));
		Assert.Equal("WAIT", State);
	}

	// Enemies: any hit sets a bomb off; it hurts the player, gives no exp and clears its square.
	[Fact]
	public void HitBombExplodesOnThePlayer()
	{
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.BOMB, false, Square(Actor.Type.ENEMY));
		Actor bomb = Front().Single();
		float before = Hp;

		SlashPlain(bomb);

		Assert.Equal(Scaled(Get<float>(bomb, "atk")), before - Hp);
		Assert.Equal(0, Get<int>(gm, "totalExp"));
		Assert.Equal("STEP", State);
	}

	// Potion: after the tap it heals by the heal stat, then walks on.
	[Fact]
	public void PotionHealsByTheHealStat()
	{
		StartRun(null, false, Square(Actor.Type.POTION));
		Set(gm, "hp", 1f);
		float before = Hp, heal = (float)Call(gm, "GetHeal");
		TapItem();

		Assert.True(EngineLoop.RunUntil(() => Hp > before, 600));

		Assert.Equal(Mathf.Min(before + (int)heal, (float)Call(gm, "GetHPMax")), Hp);
		Assert.Equal("+" + (int)heal, GameObject.FindGameObjectWithTag("healPoint").GetComponent<Text>().text);
		Assert.Equal("STEP", State);
	}

	// Treasure: keeping the worn item instead heals HPMax times F34.
	[Fact]
	public void KeepingTheWornItemHealsInstead()
	{
		OpenTreasure();
		Equip drop = Get<Equip>(gm, "drop_equip");
		Equip worn = (Equip)Call(gm, "GetEquip", drop.type, false);
		Set(gm, "hp", 1f);
		float before = Hp;

		gm.PushTreasureL();
		Assert.True(EngineLoop.RunUntil(() => Hp > before, 600));

		Assert.Same(worn, Call(gm, "GetEquip", drop.type, false));
		float max = (float)Call(gm, "GetHPMax");
		Assert.Equal(Mathf.Min(before + (int)(max * F(GameData.DATA_ID.FLOAT_TRUSH_HEAL_HP_COEF)), max), Hp);
	}

	// Food: a forced food drop opens the level point window; each point raises a stat by base + coef * level.
	[Fact]
	public void FoodGivesLevelPointsThatRaiseAStatByItsLevel()
	{
		enemyLevel = Level(r => r._FOOD_TYPE != -1);
		int food = EnemyData.Instance.Rows[FieldData.Instance.Rows[0]._ENEMY_GROUP_ID * 16 + enemyLevel - 1]._FOOD_TYPE;
		StartRun(g => g.debugForceEnemyType = Actor.EnemyType.NORMAL, false, Square(Actor.Type.ENEMY, 8));
		Front().Single().DamageStab(1e7f);
		Transform window = main.FindChild("LevelPoint_Window");
		Assert.True(EngineLoop.RunUntil(() => window.gameObject.activeSelf, 600));
		int points = FoodData.Instance.Rows[food]._LEVELPOINT_ADD;
		Assert.Equal(points, gm.GetLevelPoint());
		float atk = gm.GetAtk();

		for (int i = 0; i < points; i++)
			gm.PushLevelUpAtk();

		float gain = Enumerable.Range(1, points).Sum(l => F(GameData.DATA_ID.FLOAT_LEVEL_POINT_BASE_ATK) + l * F(GameData.DATA_ID.FLOAT_LEVEL_POINT_COEF_ATK));
		Assert.Equal(atk + gain, gm.GetAtk());
		Assert.True(EngineLoop.RunUntil(() => window.GetComponent<PlayMakerFSM>().SentEvents.Contains("END_EVENT"), 600));
		window.gameObject.SetActive(false);
		Assert.True(EngineLoop.RunUntil(() => State == "STEP", 600));
	}

	// Skills: an active ATK_UP gem raises the attack by its value until its time runs out.
	[Fact]
	public void ActiveAttackGemRaisesAttackUntilItsTimeRunsOut()
	{
		int id = Enumerable.Range(1, GemItemData.Instance.Rows.Count - 1).First(i => GemItemData.Instance.Rows[i]._TYPE == 8);
		Gem.Generate(id);
		Gem.SetGemState(0, Gem.State.EQUIP);
		StartRun();
		float atk = gm.GetAtk(false);
		int value = (int)Gem.GetEquipList()[0][1];

		gm.skillManager.Load(new List<SkillManager.SaveData> { new SkillManager.SaveData { RecastCounter = 3, Timer = 1 } });

		Assert.Equal(Mathf.Min(atk * (1 + value / 100f), I(GameData.DATA_ID.INT_ATK_MAX)), gm.GetAtk(false), 3);
		EngineLoop.RunFrames(70);
		Assert.Equal(atk, gm.GetAtk(false));
	}

	// Skills: a heal gem heals floor(heal stat * value / 100).
	[Fact]
	public void HealGemHealsByItsValue()
	{
		Gem.Generate(1);
		Gem.SetGemState(0, Gem.State.EQUIP);
		StartRun();
		Set(gm, "hp", 1f);
		float before = Hp, heal = (float)Call(gm, "GetHeal");
		var data = Get<List<SkillManager.SkillData>>(gm.skillManager, "datas")[0];

		gm.skillManager.UseCore(data);

		Assert.Equal(Mathf.Min(before + Mathf.FloorToInt(heal * data.Value / 100f), (float)Call(gm, "GetHPMax")), Hp);
	}

	// Fields: every third of the field's levels the level-up square turns the time of day and its light.
	[Fact]
	public void ThirdOfTheFieldLevelsTurnsTheTimeOfDay()
	{
		StartRun(null, false, Squares(12, Actor.Type.BLANK));
		int third = I(GameData.DATA_ID.INT_FIELD_CHANGE_NEED_LV) / 3;
		for (int i = 0; i < third; i++)
			gm.AddExp(100000, -1);
		PlayMakerFSM events = Fsm("canvasEventMessage");

		Assert.True(EngineLoop.RunUntil(() => events.SentEvents.Contains("FIELDLVUP_EVENT"), 3000));
		EngineLoop.RunFrames(200);

		Assert.Equal("1 - 2", main.FindChild("FieldLv_Plate").GetChild(1).GetComponent<Text>().text);
		Assert.Equal(2, fm.GetUseRetryLife());
		Assert.Equal(1, (int)fm.Save()[6]);
		Assert.Equal(F(GameData.DATA_ID.FLOAT_DIRECTIONAL_LIGHT_INTENSITY_EVENING),
			GameObject.FindGameObjectWithTag("Lights").transform.GetChild(0).GetComponent<Light>().intensity, 3);
	}

	// Damage: pause stops time and lowers the music; unpause restores both.
	[Fact]
	public void PauseStopsTimeAndLowersTheMusic()
	{
		StartRun(null, false, Square(Actor.Type.ENEMY));
		gm.SetGamePause(true);

		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0.2f, Music.GetVolume());
		Assert.False(gm.CanAttack());

		gm.SetGamePause(false);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, Music.GetVolume());
		Assert.True(gm.CanAttack());
	}

	// Clear: the last boss's EndRequest waits 2 s, then plays the ending story the first time and ends the run
	// as a clear once the story has been seen.
	[Fact]
	public void EndRequestPlaysTheEndingStoryOnceThenClears()
	{
		StartRun();
		gm.EndRequest();
		Assert.True(gm.IsGamePause());
		EngineLoop.RunFrames(130);
		Assert.Contains("ENDING_EVENT", Fsm("storyRoot").SentEvents);
		Assert.Equal(FieldData.Instance.Rows.Count, GameData.GetStoryValue());
		Assert.Equal(0, GameData.GetGameClearCount());

		gm.EndRequest();
		EngineLoop.RunFrames(130);

		Assert.Equal(1, GameData.GetGameClearCount());
		Assert.False(ObscuredPrefs.HasKey("break"));
	}

	// Equipment: a ring carries one stat, by the kind drawn when it is made.
	[Fact]
	public void RingCarriesTheStatOfItsDrawnKind()
	{
		EquipDataRow row = EquipData.Instance.Rows[7];
		var rings = Enumerable.Range(0, 20).Select(i => new Equip(Equip.Type.RING, 7, 0, false)).ToList();

		Assert.Contains(rings, r => r.ringType == Equip.RingType.ATK_ENEMY);
		Assert.Contains(rings, r => r.ringType == Equip.RingType.DEF);
		Assert.All(rings, r => Assert.Equal(r.ringType == Equip.RingType.ATK_ENEMY ? (row._RING_DATA_E_ATK, 0f) : (0f, row._RING_DATA_DEF), (r.atk, r.def)));
		Assert.All(rings, r => Assert.Equal(r.ringType == Equip.RingType.ATK_ENEMY ? TextListEquip.Instance.Rows[7]._TEXT_RING_E_ATK_US : TextListEquip.Instance.Rows[7]._TEXT_RING_DEF_US, r.name));
	}

}
