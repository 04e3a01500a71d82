/*
 * Runs one occupant of a slot around an ActorGroup: an enemy, boss, stone, treasure, potion,
 * arrow, NPC or food item, picked from the level argument to Setup. Setup reads base stats from
 * the data tables, scales them by field level and expert mode, and adds physics and shatter
 * components to the model child. SetupCanvas then takes a free pooled canvas and wires the attack
 * gauge, alert, shields and weak-point marker, so it must follow Setup. Each frame Update counts
 * down the stun, move and attack timers and fires attacks; Damage settles hits and kills. The
 * group calls TurnAfter once per turn to move, re-roll the weak point and advance shield
 * switching.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class Actor : MonoBehaviour
{
	/// <summary>
	/// One flag per real direction, indexed by Dir value. SetCanvasShield fills it, the shield
	/// root's children mirror it in order, and Damage reads it at the opposite of the hit
	/// direction.
	/// </summary>
	[SerializeField]
	private bool[] dirShield = new bool[(int)Dir.DIR_8];
	/// <summary>
	/// Serialized default only; Setup overwrites it from the data row for enemies and bosses. It
	/// decides shield, move, divide, bomb, buffer and escape behaviour.
	/// </summary>
	[SerializeField]
	private EnemyType enemyType = EnemyType.NONE;

	/// <summary>
	/// Owning group, set in Setup. Damage, attacks, moves and splits call into it, so it must be
	/// assigned before any of them run.
	/// </summary>
	private ActorGroup group = null;
	/// <summary>
	/// Slot direction of this actor. Directional hits only land along this axis, and CENTER turns
	/// that filter off. ActionMove rewrites it.
	/// </summary>
	private Dir dirPos = Dir.CENTER;
	/// <summary>
	/// Direction whose hit is critical. LotWeak re-rolls it.
	/// </summary>
	private Dir dirWeak = Dir.UP;
	private State state = State.WAIT;
	private GameObject objActorCanvas = null;
	private Image imageAlert = null;
	private GameObject objAttackAlert = null;
	private GameObject objShieldRoot = null;
	private GameObject objChantDef = null;

	/// <summary>
	/// Setup resets this to 1 before the type-specific code, so types with no stat block keep hp 1.
	/// </summary>
	private float hp = 0;
	private float atk = 0;
	private int exp = 0;
	private int foodType = -1;
	private int addPoint = 0;
	private int SEID_Attack = -1;
	private int SEID_Death = -1;
	/// <summary>
	/// Armed to 0.7 by MoveRequest. Update calls ActionMove on the frame it drops below zero.
	/// </summary>
	private float moveTimer = 0.0f;
	private float weakRange = 0;
	private float alertY = 0.0f;
	private float foodRate = 0.0f;
	private int level = 0;
	private int group_id = 0;
	/// <summary>
	/// Seconds left before the next attack. attackTimeMax keeps its starting value so the gauge can
	/// show progress, and attackTimeMaxBase is the table value that SetupAttackTime adds randomness
	/// to.
	/// </summary>
	private float attackTime = 3.0f;
	private float attackTimeMax = 0.0f;
	private float attackTimeMaxBase = 0.0f;
	/// <summary>
	/// Starts at 1, rises once per TurnAfter and is reset to 0 by ActionMove. The MOVE_3 types move
	/// only once it reaches 3.
	/// </summary>
	private int turnCount = 1;
	/// <summary>
	/// Counts non-lethal hits. Any earlier hit cancels the overkill bonus, and DIVIDE_3 and
	/// DIVIDE_5 split only once it reaches their threshold.
	/// </summary>
	private int hitCount = 0;
	private Type type = Type.NONE;
	private bool isDivided = false;
	private bool isLastBoss = false;
	/// <summary>
	/// Shield phase of the switching types. IncTrunCount flips it and counts turns in
	/// shieldSwitchCount.
	/// </summary>
	private bool isShieldSwitch = false;
	private int shieldSwitchCount = 0;
	private PlayMakerFSM fsm = null;
	private PlayMakerFSM fsmEventMessage = null;
	/// <summary>
	/// Maps each of the eight directions to its opposite. CENTER has no entry, so every lookup is
	/// guarded to skip CENTER (a missing key throws KeyNotFoundException).
	/// </summary>
	private Dictionary<Dir,Dir> counterDirs = new Dictionary<Dir, Dir>{
		{Dir.UP, Dir.DOWN},
		{Dir.DOWN, Dir.UP},
		{Dir.LEFT, Dir.RIGHT},
		{Dir.RIGHT, Dir.LEFT},
		{Dir.UP_LEFT, Dir.DOWN_RIGHT},
		{Dir.UP_RIGHT, Dir.DOWN_LEFT},
		{Dir.DOWN_LEFT, Dir.UP_RIGHT},
		{Dir.DOWN_RIGHT, Dir.UP_LEFT},
	};
	/// <summary>
	/// Set on every non-bomb hit, even a blocked one. While it is positive, Update skips the move
	/// and attack countdowns.
	/// </summary>
	private float stunTimer = 0.0f;
	/// <summary>
	/// Set when a shield blocks a hit, so the next attack reports a shield damage source. Cleared
	/// after every attack.
	/// </summary>
	private bool isShieldRefrect = false;
	/// <summary>
	/// Set by StartAction. When it runs out in Update, the arrow hits the player.
	/// </summary>
	private float arrowTimer = 0.0f;

	public enum EnemyType
	{
		NORMAL,
		ESCAPE,
		BOMB,
		SHIELD_1,
		SHIELD_3,
		SHIELD_8,
		MOVE,
		DIVIDE,
		BUFFER,
		MOVE_BUFFER,
		MOVE_3,
		DIVIDE_3,
		MOVE_BOMB,
		MOVE_SHIELD_3,
		MOVE_SHIELD_8,
		DIVIDE_SHIELD_3,
		DIVIDE_5,
		SHIELD_7,
		SHIELD_8_SWITCH,
		MOVE_3_SHIELD_8_SWITCH,

		NONE,
	};

	public bool IsActorKindEnemy()
	{
		return(type == Type.ENEMY || type == Type.BOSS);
	}
	public Type GetActorType()
	{
		return(type);
	}

	/// <summary>
	/// Count 8 shields every side. Otherwise the seven directions other than dirWeak are shuffled
	/// by random sort keys, and the opposite of each is flagged until shieldCount flags are set.
	/// Damage tests the flag opposite the hit direction, and the flag opposite dirWeak is never
	/// set, so the weak-point hit is never blocked. Example: dirWeak UP; a drawn DOWN sets the UP
	/// flag, which blocks hits from DOWN, while the DOWN flag (which would block UP) can't be
	/// drawn.
	/// </summary>
	private void SetCanvasShield(int shieldCount)
	{
		if(shieldCount == 8) {
			for(int i=0; i<dirShield.Length; i++) {
				dirShield[i] = true;
			}
		} else {
			for(int i=0; i<dirShield.Length; i++) {
				dirShield[i] = false;
			}

			// シャーシャー型
			int cnt = 0;
			IEnumerable<int> query = Enumerable.Range(0,(int)Dir.DIR_8)
				.Where(X => X != (int)dirWeak)
				.Select(i => new {i})
				.OrderBy(X => UnityEngine.Random.Range(0,1000))
				.Select(it => it.i)
				;
			foreach(int d in query) {
				dirShield[(int)counterDirs[(Dir)d]] = true;
				cnt++;
				if(cnt >= shieldCount) break;
			}
		}
		// Children are matched to flags by position, so the shield root's children must follow Dir
		// order and number no more than eight.
		objShieldRoot.SetActive(true);
		int j=0;
		foreach(Transform child in objShieldRoot.transform) {
			child.gameObject.SetActive(dirShield[j]);
			j++;
		}
	}
	
	private void LotWeak()
	{
		if(objActorCanvas == null) return;
		if(type != Type.ENEMY && type != Type.BOSS) return;
		
		// Child 1 of the enemy canvas is the weak-point marker, as laid out by SetupCanvas.
		Transform trWeak = objActorCanvas.transform.GetChild(1);
		if(dirPos == Dir.CENTER) {
			// An actor at CENTER accepts hits from any side, so any of the eight directions can be
			// weak. An actor on an axis only accepts hits along that axis, so its weak point is
			// its own direction or the opposite one.
			dirWeak = (Dir)UnityEngine.Random.Range(0, (int)Dir.DIR_8);
		}else {
			dirWeak = UnityEngine.Random.Range(0,2) == 0 ? dirPos : counterDirs[dirPos];
		}
		switch(enemyType) {
		case EnemyType.SHIELD_1:
			SetCanvasShield(1);
			break;
		case EnemyType.SHIELD_3:
		case EnemyType.MOVE_SHIELD_3:
		case EnemyType.DIVIDE_SHIELD_3:
			SetCanvasShield(3);
			break;
		case EnemyType.SHIELD_7:
			SetCanvasShield(7);
			break;
		// With eight shields every direction blocks, so the marker is hidden and no position is
		// computed.
		case EnemyType.SHIELD_8:
		case EnemyType.MOVE_SHIELD_8:
			SetCanvasShield(8);
			trWeak.gameObject.SetActive(false);
			return;
		// Switching types show full shields in their shield phase. Otherwise they show the marker
		// and hide the shield root.
		case EnemyType.SHIELD_8_SWITCH:
		case EnemyType.MOVE_3_SHIELD_8_SWITCH:
			if(IsShield()) {
				SetCanvasShield(8);
				trWeak.gameObject.SetActive(false);
				return;
			}
			trWeak.gameObject.SetActive(true);
			objShieldRoot.SetActive(false);
			break;
		}
		// The marker sits opposite the weak direction. Diagonals scale each axis by 0.7, close to
		// 1/√2, so the distance stays about weakRange. Example: weakRange 2 and DOWN_LEFT give
		// (1.4, 1.4) with a 135° turn.
		float ofs = weakRange;
		
		Vector3 pos = new Vector3(0,0,0);
		Quaternion rot = Quaternion.identity;
		switch(dirWeak) {
		case Dir.DOWN:
			rot = Quaternion.Euler(0,0,180);
			pos.y = ofs;
			break;
		case Dir.UP:
			pos.y = -ofs;
			break;
		case Dir.RIGHT:
			rot = Quaternion.Euler(0,0,270);
			pos.x = -ofs;
			break;
		case Dir.LEFT:
			rot = Quaternion.Euler(0,0,90);
			pos.x = ofs;
			break;
		case Dir.DOWN_RIGHT:
			rot = Quaternion.Euler(0,0,225);
			pos.y = ofs*0.7f;
			pos.x = -ofs*0.7f;
			break;
		case Dir.DOWN_LEFT:
			rot = Quaternion.Euler(0,0,135);
			pos.y = ofs*0.7f;
			pos.x = ofs*0.7f;
			break;
		case Dir.UP_RIGHT:
			rot = Quaternion.Euler(0,0,315);
			pos.y = -ofs*0.7f;
			pos.x = -ofs*0.7f;
			break;
		case Dir.UP_LEFT:
			rot = Quaternion.Euler(0,0,45);
			pos.y = -ofs*0.7f;
			pos.x = ofs*0.7f;
			break;
		}
		trWeak.localPosition = pos;
		trWeak.localRotation = rot;
		// Turning it off and on makes Unity run OnDisable and OnEnable on the marker even when it
		// was already active.
		trWeak.gameObject.SetActive(false);
		trWeak.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Example: base 3 and random range 1 give a delay between 3 and 4 seconds. attackTimeMax
	/// copies it so the gauge starts empty.
	/// </summary>
	private void SetupAttackTime()
	{
		float attackTimeRand = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ENEMY_ATTACK_TIME_RAND]._DATA_VALUE_FLOAT;
		attackTime = attackTimeMaxBase + UnityEngine.Random.Range(0.0f, attackTimeRand);
		attackTimeMax = attackTime;
	}
	private void Update()
	{
		if(GameManager.Instance.IsGamePause()) {
			return;
		}
		if(state == State.DEAD) return;
		if(state == State.ESCAPE) return;

		// Actors without an active canvas never count down or attack. That covers those not yet
		// through SetupCanvas and those that found the pool empty.
		if(objActorCanvas != null && objActorCanvas.activeSelf) {
			objActorCanvas.transform.position = transform.position; 
			switch(type) {
			case Actor.Type.BOSS:
			case Actor.Type.ENEMY:
				if(GameManager.Instance.skillManager.IsEnemyStop()) {
					return;
				}
				// On the frame the stun runs out, the timers below resume at once. Before that,
				// break skips them.
				if(stunTimer > 0.0f) {
					stunTimer -= Time.deltaTime;
					if(stunTimer > 0.0f) break;
				}

				if(moveTimer > 0.0f) {
					moveTimer -= Time.deltaTime;
					if(moveTimer < 0.0f) {
						ActionMove();
						moveTimer = 0.0f;
					}
				}
				attackTime = Mathf.Clamp(attackTime-Time.deltaTime, 0.0f, float.MaxValue);
				float alertTime = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ENEMY_ALERT_START_TIME]._DATA_VALUE_FLOAT;
				// The activeSelf check plays the attack sound only once per cycle.
				if(attackTime <= alertTime && objAttackAlert != null) {
					if(!objAttackAlert.activeSelf) {
						AudioManager.Instance.PlaySE((SE_ID)SEID_Attack);
						objAttackAlert.SetActive(true);
					}
				}
				if(imageAlert != null) {
					// Example: max 4 with 1 second left fills 0.75 of the gauge.
					float val = 1.0f - attackTime/(attackTimeMax);
					imageAlert.fillAmount = val;
				}
				// For NORMAL types the coroutine has no yield in that branch, so it finishes at
				// once and re-arms attackTime. Escape and bomb types leave the WAIT state, so
				// Update does not start it again.
				if(attackTime <= 0.0f) {
					StartCoroutine(coActionAttack());
				}
				break;
			case Type.ARROW:
				if(arrowTimer > 0.0f) {
					arrowTimer -= Time.deltaTime;
					// The timer matches the tween length set in StartAction, so the hit lands as
					// the arrow arrives.
					if(arrowTimer <= 0.0f) {
						GameManager.Instance.Damage(atk, GameManager.DamageSource.ARROW);
						RemoveAndStep();
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Hands every pooled canvas back by deactivating it. getActorCanvas treats inactive children
	/// as free.
	/// </summary>
	public static void ClearAllCanvas()
	{
		for(int i=0; i<(int)CanvasType.MAX; i++) {
			Transform objAcotrCanvasRoot = GetActorCanvasRoot((CanvasType)i);
			foreach(Transform child in objAcotrCanvasRoot) {
				if(child.gameObject.activeSelf) {
					child.gameObject.SetActive(false);
				}
			}
		}
	}

	private enum CanvasType
	{
		ENEMY = 0,
		ARROW,

		MAX,
	}
	/// <summary>
	/// Unknown types fall through to the enemy tag. A tagged object must exist, because
	/// FindGameObjectWithTag returns null otherwise.
	/// </summary>
	private static Transform GetActorCanvasRoot(CanvasType type)
	{
		string tagString;
		switch(type) {
		default:
		case CanvasType.ENEMY:
			tagString = "canvasEnemy";
			break;
		case CanvasType.ARROW:
			tagString = "canvasArrow";
			break;
		}
		GameObject objRoot = GameObject.FindGameObjectWithTag(tagString);
		return(objRoot.transform);
	}
	/// <summary>
	/// Returns the first inactive canvas under the root, or null when all are in use.
	/// </summary>
	private GameObject getActorCanvas(CanvasType type)
	{
		Transform objAcotrCanvasRoot = GetActorCanvasRoot(type);
		
		foreach(Transform child in objAcotrCanvasRoot) {
			if(!child.gameObject.activeSelf) {
				return(child.gameObject);
			}
		}
		
		return(null);
	}

	public enum State
	{
		WAIT,
		DEAD,
		ESCAPE,
		DIVIDE,
	};
	public enum Type
	{
		NONE = 0,
		ENEMY,
		TREASURE,
		STONE,
		POTION,
		ARROW,
		NPC,
		BLANK,
		BOSS,
		FOOD,
	};
	/// <summary>
	/// The level argument encodes the type: fixed negative values pick the non-enemy types, and
	/// anything else is an ENEMY level. The default label sits before case -100, but C# matches
	/// case labels regardless of order.
	/// </summary>
	public void Setup(int fieldLv, Dir dirPos, int level, int group_id, bool visibleCanvas, ActorRefer refer, ActorGroup group, int addPoint, float overwriteHP, PlayMakerFSM fsmEventMessage)
	{
		this.dirPos = dirPos;
		this.group = group;
		this.level = level;
		this.group_id = group_id;
		isDivided = false;

		hp = 1.0f;
		atk = 0;
		exp = 0;
		foodType = -1;
		this.addPoint = addPoint;
		weakRange = 0.0f;
		turnCount = 1;
		hitCount = 0;
		SEID_Attack = -1;
		SEID_Death = -1;
		isLastBoss = false;
		isShieldSwitch = false;
		this.fsmEventMessage = fsmEventMessage;
		switch(level) {
		case -1:
			type = Type.TREASURE;
			break;
		case -2:
			type = Type.STONE;
			break;
		case -3:
			type = Type.POTION;
			break;
		case -4:
			type = Type.ARROW;
			break;
		case -5:
			type = Type.NPC;
			break;
		case -6:
			type = Type.BOSS;
			break;
		default:
			type = Type.ENEMY;
			break;
		
		case -100:
			type = Type.FOOD;
			break;
		}
		float offsetY = 0.0f;
		float scaleZ = 3.0f;
		GameObject model = transform.GetChild(0).gameObject;
		model.layer = LayerMask.NameToLayer("Enemy");
		// The model stays dark gray until SetupCanvas turns it white when the actor is activated.
		model.GetComponent<MeshRenderer>().material.color = new Color(0.4f, 0.4f, 0.4f, 1);

		if(type != Type.ARROW) {
			gameObject.tag = "BGMSync_M";
		}
		
		switch(type) {
		case Actor.Type.ENEMY:
		case Actor.Type.BOSS:
			if(type == Type.BOSS) {
				int id = group_id;
				Google2u.EnemyBossDataRow row = Google2u.EnemyBossData.Instance.Rows[id];
				// The boss in the table's last row is the last boss, and its death calls
				// EndRequest in coDead.
				if(id == (Google2u.EnemyBossData.Instance.Rows.Count-1)) {
					isLastBoss = true;
				}
				atk = row._ATK_BASE;
				hp = row._HP_BASE;
				exp = row._EXP_BASE;
				foodType = row._FOOD_TYPE;
				enemyType = (EnemyType)row._TYPE;
				alertY = row._DAMAGE_ALERT_Y;
				offsetY = row._OFFSET_Y;
				scaleZ = row._SCALE_Z;
				weakRange = row._WEAK_POINT_RANGE;
				SEID_Attack = row._ATTACK_SE_ID;
				SEID_Death = row._DEATH_SE_ID;
				attackTimeMaxBase = row._ATTACK_TIME;
			} else {
				
				// Rows are grouped in blocks of ENEMY_GROUP_MAX, with levels counted from 1. Level
				// 1 of group 0 is row 0, and level 2 of group 1 is row ENEMY_GROUP_MAX+1.
				int index = group_id*ActorRefer.ENEMY_GROUP_MAX + (level-1);
				Google2u.EnemyDataRow row = Google2u.EnemyData.Instance.Rows[index];
				atk = row._ATK_BASE;
				hp = row._HP_BASE;
				exp = row._EXP_BASE;
				foodType = row._FOOD_TYPE;
				enemyType = (EnemyType)row._TYPE;
				alertY = row._DAMAGE_ALERT_Y;
				offsetY = row._OFFSET_Y;
				scaleZ = row._SCALE_Z;
				weakRange = row._WEAK_POINT_RANGE;
				SEID_Attack = row._ATTACK_SE_ID;
				SEID_Death = row._DEATH_SE_ID;
				attackTimeMaxBase = row._ATTACK_TIME;
			}
			if(Debug.isDebugBuild) {
				EnemyType debugEnemyType = GameManager.Instance.debugForceEnemyType;
				if(debugEnemyType != EnemyType.NONE) {
					enemyType = debugEnemyType;
				}
			}

			atk += (fieldLv)*Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ENEMY_ATK_COEF]._DATA_VALUE_FLOAT;
			// HP grows by its own base times the level factor, so hp = base*(1+fieldLv*coef).
			// Example: base 10, fieldLv 2, coef 0.5 give 20. Attack and exp grow linearly instead.
			hp += hp * (fieldLv)*Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ENEMY_HP_COEF]._DATA_VALUE_FLOAT;
			exp += (fieldLv)*Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_GET_EXP_COEF]._DATA_VALUE_INT;

			if(GameData.IsExpertMode()) {
				atk *= Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_EXPERT_MODE_ATK_COEF]._DATA_VALUE_FLOAT;
				hp *= Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_EXPERT_MODE_HP_COEF]._DATA_VALUE_FLOAT;
				// Exp stays an int, so the expert multiplier is floored.
				exp = Mathf.FloorToInt(exp * Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_EXPERT_MODE_SCORE_COEF]._DATA_VALUE_FLOAT);
			}

			SetupAttackTime();
			break;
		case Actor.Type.STONE:
			hp = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_STONE_HP_BASE]._DATA_VALUE_FLOAT;
			exp = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_STONE_SCORE_BASE]._DATA_VALUE_INT;
			hp += (fieldLv)*Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_STONE_HP_COEF]._DATA_VALUE_FLOAT;
			exp += (fieldLv)*Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_STONE_SCORE_COEF]._DATA_VALUE_INT;
			
			// Fixed ActorData rows: 0 treasure, 1 stone, 2 potion, 3 arrow, 4 NPC. FOOD has no
			// case and keeps offset 0 and scale 3.
			Google2u.ActorDataRow stoneRow = Google2u.ActorData.Instance.Rows[1];
			offsetY = stoneRow._OFFSET_Y;
			scaleZ = stoneRow._SCALE_Z;
			break;
			
		case Actor.Type.TREASURE: {
			Google2u.ActorDataRow row = Google2u.ActorData.Instance.Rows[0];
			offsetY = row._OFFSET_Y;
			scaleZ = row._SCALE_Z;
			break;
		}
		
		case Actor.Type.NPC:
			Google2u.ActorDataRow npcRow = Google2u.ActorData.Instance.Rows[4];
			offsetY = npcRow._OFFSET_Y;
			scaleZ = npcRow._SCALE_Z;
			break;
		case Actor.Type.POTION:
			Google2u.ActorDataRow potionRow = Google2u.ActorData.Instance.Rows[2];
			offsetY = potionRow._OFFSET_Y;
			scaleZ = potionRow._SCALE_Z;
			break;
		case Actor.Type.ARROW:
			Google2u.ActorDataRow arrowRow = Google2u.ActorData.Instance.Rows[3];
			offsetY = arrowRow._OFFSET_Y;
			scaleZ = arrowRow._SCALE_Z;
			atk = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ARROW_ATK_BASE]._DATA_VALUE_FLOAT;
			atk += (fieldLv)*Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ARROW_ATK_COEF]._DATA_VALUE_FLOAT;
			// The arrow model stays hidden until StartAction shows it.
			model.GetComponent<MeshRenderer>().enabled = false;
			int expBase = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_GET_EXP_ARROW_BASE]._DATA_VALUE_INT;
			int expCoef = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_GET_EXP_ARROW_COEF]._DATA_VALUE_INT;
			exp = expBase + (fieldLv)*expCoef;

			if(GameData.IsExpertMode()) {
				atk *= Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_EXPERT_MODE_ATK_COEF]._DATA_VALUE_FLOAT;
				exp = Mathf.FloorToInt(exp * Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_EXPERT_MODE_SCORE_COEF]._DATA_VALUE_FLOAT);
			}

			break;
		}
		Vector3 ofs = new Vector3(0, offsetY, 0);
		Vector3 scale = new Vector3(1, 1, scaleZ);
		model.transform.localPosition = ofs;
		model.transform.localScale = scale;

		model.AddComponent<ShatterModel>();
		// Kinematic-like while alive: no gravity and a trigger collider. coDead turns on gravity
		// and a solid collider so the fragments fall.
		Rigidbody rigidBody = model.AddComponent<Rigidbody>();
		rigidBody.useGravity = false;

		BoxCollider collider = model.AddComponent<BoxCollider>();
		collider.isTrigger = true;

		ShatterToolkit.ShatterTool shatterTool = model.AddComponent<ShatterToolkit.ShatterTool>();
		shatterTool.GenerationLimit = 2;
		shatterTool.Cuts = 2;
		shatterTool.SendPostSplitMessage = true;	// これがないと fsm が random になる
		
		// Cut faces are mapped to a tiny UV patch, so they take one flat colour from the texture.
		// Stones, potions and arrows use a different patch below.
		ShatterToolkit.TargetUvMapper uvMapper = model.AddComponent<ShatterToolkit.TargetUvMapper>();
		uvMapper.targetStart.x = 0.84f;
		uvMapper.targetStart.y = 0.0f;
		uvMapper.targetSize.x = 0.0001f;
		uvMapper.targetSize.y = 0.0001f;
		uvMapper.square = true;
		uvMapper.centerMeshOrigo = true;
		GameObject objShadow = GameObject.Instantiate(refer.GetPrefabShadow());
		objShadow.transform.SetParent(model.transform);
		objShadow.transform.localPosition = Vector3.zero;

		if(type == Actor.Type.STONE || type == Actor.Type.POTION || type == Actor.Type.ARROW) {
			uvMapper.targetStart.x = 0.99f;
			uvMapper.targetStart.y = 0.0f;
			uvMapper.targetSize.x = 0.0001f;
			uvMapper.targetSize.y = 0.0001f;
		}
		// A positive overwriteHP marks a split copy. It keeps the given hp, activates at once and
		// plays MULTIPLY_EVENT. An actor with addPoint only gets its FSM from the current parent,
		// with no canvas.
		if(overwriteHP > 0) {
			isDivided = true;
			hp = overwriteHP;
			SetupCanvas();
			fsm.SendEvent("MULTIPLY_EVENT");
		} else if(addPoint > 0) {
			SetupPlayMaker(false);
		}
	}
	/// <summary>
	/// Plays the chant, then after the configured wait turns on the group's buffer icons.
	/// </summary>
	private IEnumerator coStartBuffer()
	{
		fsm.SendEvent("CHANT_EVENT");
		float wait = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_BUFFER_ICON_WAIT]._DATA_VALUE_FLOAT;
		yield return new WaitForSeconds(wait);
		group.SetBufferIcons(true);
	}

	public void SetBufferIcon(bool active)
	{
		if(objChantDef) objChantDef.SetActive(active);
	}
	/// <summary>
	/// Setting DEAD first makes Update and Damage ignore the actor while it shatters.
	/// </summary>
	private IEnumerator coDead(Dir dir, bool isBreak)
	{
		AudioManager.Instance.PlaySEDelay(SE_ID.DEATH_ENEMY, 0.2f);
		state = State.DEAD;
		if(fsm != null) {
			fsm.SendEvent("DEATH_EVENT");
		}
		if(isLastBoss) {
			GameManager.Instance.EndRequest();
		}
		AudioManager.Instance.PlaySE((SE_ID)SEID_Death);
		Transform model = transform.GetChild(0);
		// Running tweens on the model are stopped so they don't move the pieces after the split.
		LeanTween.cancel(model.gameObject);
		if(objActorCanvas != null) {
			objActorCanvas.SetActive(false);
		}	
		// Physics is switched on only after the canvas is hidden and the frame has ended.
		yield return new WaitForEndOfFrame();
		Rigidbody ridig = model.GetComponent<Rigidbody>();
		ridig.useGravity = true;
		model.GetComponent<Collider>().isTrigger = false;

		ShatterToolkit.ShatterTool tool = model.GetComponent<ShatterToolkit.ShatterTool>();
		
		// A stab breaks the model with six fixed planes: three vertical ones at x offsets -3, 0
		// and 3, and three horizontal ones at y offsets 3, 6 and 9.
		if(isBreak) {
			tool.GenerationLimit = 6;
			tool.Cuts = 6;
			
			Plane[] planes = new Plane[6];
			planes[0] = new Plane(Vector3.left, transform.position + new Vector3(0.0f, 0.0f, 0.0f));
			planes[1] = new Plane(Vector3.left, transform.position + new Vector3(-3.0f, 0.0f, 0.0f));
			planes[2] = new Plane(Vector3.left, transform.position + new Vector3(3.0f, 0.0f, 0.0f));
			planes[3] = new Plane(Vector3.up, transform.position + new Vector3(0.0f, 9.0f, 0.0f));
			planes[4] = new Plane(Vector3.up, transform.position + new Vector3(0.0f, 6.0f, 0.0f));
			planes[5] = new Plane(Vector3.up, transform.position + new Vector3(0.0f, 3.0f, 0.0f));
			tool.Split(planes);
			
		} else {
			// A directional kill makes one cut through the actor. Its plane normal follows the
			// swipe axis and is also passed to ShatterModel.
			float z = 0;
			Vector3 pos = transform.position;
			Vector3 splitVec = Vector3.left;
			switch(dir) {
			case Dir.UP:
			case Dir.DOWN:
				splitVec = (Vector3.left);
				break;
			case Dir.LEFT:
			case Dir.RIGHT:
				splitVec = (new Vector3(0, -1, -0.1f));
				break;
			case Dir.UP_RIGHT:
			case Dir.DOWN_LEFT:
				splitVec = (new Vector3(-0.7f, 0.7f, 0.1f));
				break;
			case Dir.UP_LEFT:
			case Dir.DOWN_RIGHT:
				splitVec = (new Vector3(-0.7f, -0.7f, 0.1f));
				break;
			}
			model.GetComponent<ShatterModel>().splitVec = splitVec;
		
			Plane splitPlane = new Plane(splitVec, pos + new Vector3(0.0f, 0.0f, z));

			tool.Split(new Plane[]{splitPlane});
		}
	}
	
	/// <summary>
	/// A stab hits from CENTER, so direction, shields and the weak point are ignored. It then ends
	/// the group's turn.
	/// </summary>
	public void DamageStab(float damage)
	{
		bool _;
		Damage(Dir.CENTER, damage, out _);
		group.TurnAfter();
	}
	/// <summary>
	/// Exp is scaled by the combo and skill rates and floored. Example: 15 × 1.5 × 1.2 gives 27. A
	/// zero result adds nothing and shows no popup.
	/// </summary>
	private void GetExp(int exp, bool isOver)
	{
		float comboRate = GameManager.Instance.comboManager.GetExpRate();
		float sklRate = GameManager.Instance.skillManager.GetRatio(SkillManager.RatioType.EXP_UP);
		exp = Mathf.FloorToInt(exp * comboRate * sklRate);
		if(exp == 0) return;
		
		Transform effectExpRoot = GameObject.FindGameObjectWithTag("effectExp").transform;
		GameManager.Instance.AddExp(exp, group.GetFieldLevel());
		// Uses the first free popup. Child 0 marks overkill and child 1 shows the amount. With no
		// free popup, exp is still added.
		foreach(Transform child in effectExpRoot) {
			if(!child.gameObject.activeSelf) {
				child.transform.position = transform.position;
				child.transform.GetChild(0).gameObject.SetActive(isOver);
				child.transform.GetChild(1).GetComponent<Text>().text = "+"+exp.ToString();
				child.gameObject.SetActive(true);
				break;
			}
		}
	}
	public bool IsBuffer()
	{
		switch(enemyType) {
		case EnemyType.BUFFER:
		case EnemyType.MOVE_BUFFER:
			return(true);
		}
		return(false);
	}
	/// <summary>
	/// MOVE_3 types move once turnCount reaches 3. With TurnAfter checking before incrementing, the
	/// first move comes at the third turn, and after the reset each later one comes at the fourth.
	/// </summary>
	public bool IsMove()
	{
		if(enemyType == EnemyType.MOVE_3 || enemyType == EnemyType.MOVE_3_SHIELD_8_SWITCH) {
			if(turnCount >= 3) return(true);
		}
		switch(enemyType) {
		case EnemyType.MOVE:
		case EnemyType.MOVE_BUFFER:
		case EnemyType.MOVE_BOMB:
		case EnemyType.MOVE_SHIELD_3:
		case EnemyType.MOVE_SHIELD_8:
			return(true);
		}
		return(false);
	}
	public bool IsDivide()
	{
		switch(enemyType) {
		case EnemyType.DIVIDE:
		case EnemyType.DIVIDE_3:
		case EnemyType.DIVIDE_5:
		case EnemyType.DIVIDE_SHIELD_3:
			return(true);
		}
		return(false);
	}
	public bool IsBomb()
	{
		switch(enemyType) {
		case EnemyType.MOVE_BOMB:
		case EnemyType.BOMB:
			return(true);
		}
		return(false);
	}
	public bool IsEscape()
	{
		switch(enemyType) {
		case EnemyType.ESCAPE:
			return(true);
		}
		return(false);
	}
	/// <summary>
	/// Switching types count as shielded only in their shield phase.
	/// </summary>
	private bool IsShield()
	{
		switch(enemyType) {
		case EnemyType.SHIELD_1:
		case EnemyType.SHIELD_3:
		case EnemyType.SHIELD_8:
		case EnemyType.MOVE_SHIELD_3:
		case EnemyType.MOVE_SHIELD_8:
		case EnemyType.DIVIDE_SHIELD_3:
		case EnemyType.SHIELD_7:
			return(true);
		case EnemyType.SHIELD_8_SWITCH:
		case EnemyType.MOVE_3_SHIELD_8_SWITCH:
			return(isShieldSwitch);
		}
		return(false);
	}
	public enum DamageResult
	{
		ALIVE = 0,
		DEAD,
		STONE,
	};
	/// <summary>
	/// The first eight values are array indices and DIR_8 is their count. CENTER marks a stab or a
	/// slot with no axis and has no opposite in counterDirs.
	/// </summary>
	public enum Dir
	{
		UP = 0,
		DOWN,
		LEFT,
		RIGHT,
		UP_LEFT,
		UP_RIGHT,
		DOWN_LEFT,
		DOWN_RIGHT,
		
		DIR_8,
		CENTER,
	};
	/// <summary>
	/// Returns ALIVE without touching hp for actors in ESCAPE state and for any type other than
	/// arrow, boss or enemy. Order of checks after that: axis filter, arrow timing, bomb, buffer
	/// cover, shield, weak point, then a plain hit.
	/// </summary>
	public DamageResult Damage(Dir dir, float damage, out bool isCritical)
	{
		isCritical = false;
		float hpBefore = hp;
		bool isStab = (dir == Dir.CENTER);
		
		if(state == State.DEAD) {
			return(DamageResult.DEAD);
		}
		if(state == State.ESCAPE) {
			return(DamageResult.ALIVE);
		}
		switch(type) {
		case Type.ARROW:
		case Type.BOSS:
		case Type.ENEMY:
			break;
		default:
			return(DamageResult.ALIVE);
		}
		// A directional hit must run along the actor's axis. An actor at LEFT accepts LEFT or
		// RIGHT swipes only.
		if((!isStab && dirPos != Dir.CENTER) && type != Type.POTION && type != Type.TREASURE) {
			if(dirPos != dir && dirPos != counterDirs[dir]) {
				return(DamageResult.ALIVE);
			}
		}

		if(type == Type.ARROW) {
			float shootTime = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ARROW_PLAY_TIME]._DATA_VALUE_FLOAT;
			// Arrows can be cut only near the end of flight. Example: play time 0.5 and life 2
			// start the timer at 2.5, and the arrow becomes hittable below 1.0.
			if(arrowTimer < shootTime*2.0f) {
				hp = 0;
			} else {
				return(DamageResult.ALIVE);	// flyingARROW
			}
		} else {
			// Any hit that lands sets off a bomb, which damages the player. The actor leaves the
			// group here only when the hit was a stab.
			if(IsBomb()) {
				ActionBomb();
				RemoveAndStep(isStab);
				return(DamageResult.DEAD);
			}

				 if(!IsBuffer() && group.IsAliveBuffer()) {							// バフ守られ中
				EffectManager.Instance.Create(EffectManager.Type.HIT_CHANT, transform.position);
				AudioManager.Instance.PlaySEDelay(SE_ID.HIT_STONE, 0.1f);
				damage = 0;
			} else if(objShieldRoot != null && objShieldRoot.activeSelf && (!isStab && dirShield[(int)counterDirs[dir]])) {	// 盾役
				EffectManager.Instance.Create(EffectManager.Type.HIT_GUARD, transform.position);
				AudioManager.Instance.PlaySEDelay(SE_ID.HIT_STONE, 0.1f);
				damage = 0;
				float alertTime = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ENEMY_ALERT_START_TIME]._DATA_VALUE_FLOAT;
				if(attackTime > alertTime) attackTime = alertTime;	// ガードしたらresetAlertに
				isShieldRefrect = true;
			} 
			else if(!isStab && dir == dirWeak) {
				EffectManager.Instance.Create(EffectManager.Type.HIT_CRITICAL, transform.position);
				AudioManager.Instance.PlaySEDelay(SE_ID.HIT_C_ENEMY, 0.1f);
				damage *= Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_CRITICAL_DAMAGE]._DATA_VALUE_FLOAT;
				isCritical = true;
			} else {
				EffectManager.Instance.Create(EffectManager.Type.HIT, transform.position);
				AudioManager.Instance.PlaySEDelay(SE_ID.HIT_ENEMY, 0.1f);
			}
			// Blocked hits and buffer-covered hits add no combo.
			if(damage > 0) {
				GameManager.Instance.comboManager.Inc();
			}
			hp = Mathf.Clamp(hp-damage, 0, int.MaxValue);
			stunTimer = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_STUN_TIME]._DATA_VALUE_FLOAT;
		}
		if(hp <= 0) {
			// 経験値足しこみ
			float exc = damage-hpBefore;
			float addExpRate = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_OVER_KILL_COEF]._DATA_VALUE_FLOAT;
			exc = Mathf.Round(exc*addExpRate);
			int overKillMin = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_OVER_KILL_AMOUNT]._DATA_VALUE_INT;
			if(exc < overKillMin || type == Type.ARROW || hitCount > 0) {
				exc = 0;
			} else {
				float _maxOverRate = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_OVER_KILL_MAX_COEF]._DATA_VALUE_FLOAT;
				exc = Mathf.Clamp(exc, 0, exp*_maxOverRate);
			}
			int resultExp = exp + (int)exc;
			
			GetExp(resultExp, (exc > 0));

			StartCoroutine(coDead(dir, (dir == Dir.CENTER)));
			// Only a stab removes the actor from the group here.
			if(dir == Dir.CENTER) {
				group.RemoveAndStep(this);
			}
			return(DamageResult.DEAD);
		} else {
			hitCount = Mathf.Clamp(hitCount+1, 0, int.MaxValue);
			switch(enemyType) {
			default:
				if(damage > 0) {
					fsm.SendEvent("DAMAGE_EVENT");
				}
				break;

			case EnemyType.MOVE_3:
			case EnemyType.MOVE_3_SHIELD_8_SWITCH:
				if(turnCount < 3 && damage > 0) {
					fsm.SendEvent("DAMAGE_EVENT");
				}
				break;

			// Split types split on a surviving hit when a slot is free. The original is destroyed
			// with state DIVIDE and reported DEAD. With no free slot nothing happens and no damage
			// event fires.
			case EnemyType.DIVIDE:
			case EnemyType.DIVIDE_SHIELD_3:
				if(ActionDivide()) {
					RemoveAndStep(isStab, State.DIVIDE);
					return(DamageResult.DEAD);
				}
				break;
			case EnemyType.DIVIDE_3:
				if(hitCount < 3) {
					if(damage > 0) {
						fsm.SendEvent("DAMAGE_EVENT");
					}
				} else {
					if(ActionDivide()) {
						RemoveAndStep(isStab, State.DIVIDE);
						return(DamageResult.DEAD);
					}
				}
				break;
			case EnemyType.DIVIDE_5:
				if(hitCount < 5) {
					if(damage > 0) {
						fsm.SendEvent("DAMAGE_EVENT");
					}
				} else {
					if(ActionDivide()) {
						RemoveAndStep(isStab, State.DIVIDE);
						return(DamageResult.DEAD);
					}
				}
				break;

			}
		}
		return(DamageResult.ALIVE);
	}
	//ActorGroupからターン終了時よびだし
	public void TurnAfter()
	{
		if(IsMove()) {
			MoveRequest();
		}
		// The weak point is re-rolled before the shield phase advances, so a flip shows on the
		// next turn's re-roll.
		LotWeak();
		IncTrunCount();
	}
	/// <summary>
	/// Example for switching types starting unshielded: counts 1, 2, 3 flip to shielded, then
	/// counts 1, 2 flip back, giving a three-turn open phase and a two-turn shield phase.
	/// </summary>
	private void IncTrunCount()
	{
		turnCount = Mathf.Clamp(turnCount+1, 0, int.MaxValue);
		switch(enemyType) {
		case EnemyType.SHIELD_8_SWITCH:
		case EnemyType.MOVE_3_SHIELD_8_SWITCH:
			break;
		default:
			return;
		}
		shieldSwitchCount++;
		int switchTurn;
		if(isShieldSwitch) {
			switchTurn = 2;
		} else {
			switchTurn = 3;
		}
		if(shieldSwitchCount >= switchTurn) {
			isShieldSwitch = !isShieldSwitch;
			shieldSwitchCount = 0;
		}
	}
	
	public void SetupPlayMaker(bool setParent)
	{
		// Takes the first child of the tagged template root, slots it into this actor's parent
		// with a reset transform, and puts the actor under it. Each such call uses up one template
		// child.
		if(setParent) {
			GameObject objEnemyGameMaker = GameObject.FindGameObjectWithTag("modelPlaymakerRoot");
			Transform trEnemyGameMaker = objEnemyGameMaker.transform;
			trEnemyGameMaker = trEnemyGameMaker.GetChild(0);
			trEnemyGameMaker.SetParent(transform.parent, false);
			trEnemyGameMaker.transform.localPosition = Vector3.zero;
			trEnemyGameMaker.transform.localScale = new Vector3(1,1,1);
			trEnemyGameMaker.transform.localRotation = Quaternion.identity;
			transform.SetParent(trEnemyGameMaker, false);
		}
		fsm = transform.parent.GetComponent<PlayMakerFSM>();
		fsm.enabled = true;
	}
	/// <summary>
	/// Needs type and alertY from Setup. If no canvas is free, the actor stays without one and
	/// Update never runs its timers.
	/// </summary>
	public void SetupCanvas()
	{
		SetupPlayMaker(true);

		GameObject model = transform.GetChild(0).gameObject;
		model.GetComponent<MeshRenderer>().material.color = Color.white;
		
		switch(type) {
		case Type.BOSS:
		case Type.ENEMY:
			GameObject objActorCanvas = getActorCanvas(CanvasType.ENEMY);
				
			if(objActorCanvas != null) {
				objActorCanvas.SetActive(true);
				objActorCanvas.transform.position = transform.position;
				this.objActorCanvas = objActorCanvas;

				// Enemy canvas layout: child 0 gauge (fill image at its child 0), 1 weak marker, 2
				// attack alert, 3 shield root, 4 chant icon. LotWeak runs last because it needs
				// these references.
				objActorCanvas.transform.GetChild(0).transform.localPosition = new Vector3(0.0f, alertY, 0.0f);
				imageAlert = objActorCanvas.transform.GetChild(0).GetChild(0).GetComponent<Image>();
				objAttackAlert = objActorCanvas.transform.GetChild(2).gameObject;
				objAttackAlert.SetActive(false);
				objShieldRoot = objActorCanvas.transform.GetChild(3).gameObject;
				objShieldRoot.SetActive(false);
				objChantDef = objActorCanvas.transform.GetChild(4).gameObject;
				objChantDef.SetActive(false);
				LotWeak();
				if(IsBuffer()) {
					StartCoroutine(coStartBuffer());
				} else if(isDivided && group.IsAliveBuffer()) {
					SetBufferIcon(true);
				}
			}
			break;
	
		case Type.ARROW:
			GameObject objArrowCanvas = getActorCanvas(CanvasType.ARROW);
				
			if(objArrowCanvas != null) {
				objArrowCanvas.SetActive(true);
				objArrowCanvas.transform.position = transform.position;
				this.objActorCanvas = objArrowCanvas;
			}
			break;
		}
	}

	public PlayMakerFSM GetFsm()
	{
		return(fsm);
	}
	public void StartAction()
	{
		float shootTime = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ARROW_PLAY_TIME]._DATA_VALUE_FLOAT;
		float lifeTime = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ARROW_TIME]._DATA_VALUE_FLOAT;

		GameObject model = transform.GetChild(0).gameObject;
		model.GetComponent<MeshRenderer>().enabled = true;
		GameObject objCamera = GameObject.FindGameObjectWithTag("MainCamera");
		Vector3 player = objCamera.transform.position;
		// The arrow flies to a point five units short of the camera on z, over the same time that
		// arrowTimer counts.
		player.z -= 5.0f;
		LeanTween.move(gameObject, player, shootTime+lifeTime).setEase(LeanTweenType.linear);
		arrowTimer = shootTime + lifeTime;
	}
	public int GetFoodType()
	{
		return(foodType);
	}
	public int GetAddPoint()
	{
		return(addPoint);
	}
	
	/// <summary>
	/// State is set first so Update and Damage ignore the actor until Unity destroys it at the end
	/// of the frame. The canvas goes back to the pool.
	/// </summary>
	private void RemoveAndStep(bool doRemoveAndStep = true, State state = State.DEAD)
	{
		this.state = state;
		if(doRemoveAndStep) {
			group.RemoveAndStep(this);
		}
		if(objActorCanvas != null) {
			objActorCanvas.SetActive(false);
		}
		Destroy(gameObject);
	}
	
	public void EscapeBomb()
	{
		StartCoroutine(updateEscapeBomb());
	}
	/// <summary>
	/// Awards the base exp at once, with no overkill mark, then waits out the escape before leaving
	/// the group.
	/// </summary>
	private IEnumerator updateEscapeBomb()
	{
		GetExp(exp, false);
		yield return StartCoroutine(coActionEscape("ESCAPE_BOMB_EVENT"));
		RemoveAndStep(true, State.ESCAPE);
	}
	
	private IEnumerator coActionAttack()
	{
		switch(enemyType) {
		case Actor.EnemyType.ESCAPE:
			yield return StartCoroutine(coActionEscape("ESCAPE_EVENT"));
			RemoveAndStep(true, State.ESCAPE);
			break;
		case EnemyType.BOMB:
		case EnemyType.MOVE_BOMB:
			ActionBomb();
			RemoveAndStep();
			break;
		default:
		case Actor.EnemyType.NORMAL:
			fsm.SendEvent("ATTACK_EVENT");
			// Damage source priority: buffer cover, split copy, mover, shield block, then NORMAL
			// with a base attack time of at least 1.
			GameManager.DamageSource source = GameManager.DamageSource.NORMAL_ENEMY;
			if(!IsBuffer() && group.IsAliveBuffer()) {
				source = GameManager.DamageSource.BUFFER;
			} else if(isDivided) {
				source = GameManager.DamageSource.DIVIDE;
			} else if(IsMove()) {
				source = GameManager.DamageSource.MOVE;
			} else if(isShieldRefrect) {
				switch(enemyType) {
				default:
				case EnemyType.SHIELD_1:
					source = GameManager.DamageSource.SHIELD_1;
					break;
				case EnemyType.SHIELD_3:
				case EnemyType.MOVE_SHIELD_3:
				case EnemyType.DIVIDE_SHIELD_3:
				case EnemyType.SHIELD_7:
					source = GameManager.DamageSource.SHIELD_3;
					break;
				case EnemyType.SHIELD_8:
				case EnemyType.MOVE_SHIELD_8:
				case EnemyType.SHIELD_8_SWITCH:
				case EnemyType.MOVE_3_SHIELD_8_SWITCH:
					source = GameManager.DamageSource.SHIELD_8;
					break;
				}
			}
			else if(enemyType == EnemyType.NORMAL && attackTimeMaxBase >= 1) {
				source = GameManager.DamageSource.FAST_ENEMY;
			}
			GameManager.Instance.Damage(atk, source);
			break;
		}
		// Re-arms the next attack and clears the shield-block mark after every branch.
		SetupAttackTime();
		isShieldRefrect = false;
	}
	
	private IEnumerator coActionEscape(string ev)
	{
		// ESCAPE makes Update and Damage skip the actor during the wait.
		state = State.ESCAPE;
		fsm.SendEvent(ev);
		float wait = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_ESCAPE_WAIT]._DATA_VALUE_FLOAT;
		yield return new WaitForSeconds(wait);
	}

	private void ActionBomb()
	{
		GameObject model = transform.GetChild(0).gameObject;
		model.gameObject.SetActive(false);
		EffectManager.Instance.Create(EffectManager.Type.HIT_BOMB, transform.position);
		GameManager.Instance.Damage(atk, GameManager.DamageSource.BOMB);
	}
	private void ActionMove()
	{
		// The group returns a free slot and sets the new dirPos. The FSM parent moves under it.
		// turnCount resets even when no slot is free.
		if(group.GetEmptyTransformCount() > 0) {
			Transform tr = group.GetEmptyTransform(out dirPos);
			
			EffectManager.Instance.Create(EffectManager.Type.WARP, transform.position);
			EffectManager.Instance.Create(EffectManager.Type.WARP, tr.position);
			transform.parent.SetParent(tr, false);
			transform.localPosition = Vector3.zero;
		}
		turnCount = 0;
	}
	private bool ActionDivide()
	{
		// Passes the current hp to the group's split request. Returns false when no slot is free,
		// so the caller keeps this actor.
		if(group.GetEmptyTransformCount() < 1 ) {
			return(false);
		}
		group.CreateDivideRequest(level, group_id, hp);
		return(true);
	}

	public State GetState()
	{
		return state;
	}
	public Dir GetDirPos()
	{
		return dirPos;
	}

	private void MoveRequest()
	{
		// Delay in seconds before Update runs ActionMove. Stun and enemy-stop pause this
		// countdown.
		moveTimer = 0.7f;
	}
}
