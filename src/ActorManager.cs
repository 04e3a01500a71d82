/*
 * Keeps a row of actor groups, one per spawn point under actorPos, parented to actorRoot; child 0
 * of actorRoot is always the current group, and most public methods forward to it. Setup must run
 * first: it stores the message FSM, zeroes the placement counters and sizes setupDatas to one
 * entry per spawn point. CreateAll fills every point, and each Step kills the current group, moves
 * the rest forward and creates one new group at the last point. The create method picks a type
 * from the queue or a weighted draw, turns it into a prefab index and records the choice in
 * setupDatas, which Save and Load use to rebuild the row.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ActorManager : MonoBehaviour {


	[SerializeField]
	private Actor.Type debugForceType = Actor.Type.NONE;
	public List<GameObject>		prefabSets;
	public List<GameObject>		prefabSetsBoss;

	public Transform				actorRoot;
	public Transform					actorPos;

	/// <summary> 現在の配置状況 </summary>
	private int						treasure_count = 0, potion_count = 0, arrow_count = 0, npc_count = 0;
	[SerializeField]
	private List<QueueData>	queue = new List<QueueData>();
	private PlayMakerFSM		fsmEventMessage;
	/// <summary>
	/// One row per spawn point, oldest first; each row is arrayID, type, fieldID, fieldLevel,
	/// command, fairyTextID, isForceFood, the order LoadActors reads back.
	/// </summary>
	private List<List<object>> setupDatas = new List<List<object>>();

	/// <summary> 生成時の命令 </summary>
	public enum Command {
		NONE,
		/// <summary> フィールドを切り替える </summary>
		CHANGE_FIELD,
		/// <summary> Bossの曲かける </summary>
		BGM_BOSS,
		/// <summary> 曲を止める </summary>
		BGM_STOP,
		/// <summary> ボスのカットイン </summary>
		CUTIN_BOSS,
		/// <summary> チュートリアル終了 </summary>
		TUTORIAL_END,
		/// <summary> エンディングシーンへ </summary>
		ENDING_END,
	}
	/// <summary> 生成順キューデータ </summary>
	public class QueueData {
		public Actor.Type		type;
		public Command			command;
		public int				fairyTextID;
		public int				tutorialEventID;

		public QueueData() {
		}

		public QueueData( Actor.Type type, Command command, int fairyTextID = 0, int tutorialEventID = 0 ) {
			this.type = type;
			this.command = command;
			this.fairyTextID = fairyTextID;
			this.tutorialEventID = tutorialEventID;
		}
	}


	public void ClearCount() {
		treasure_count = 0;
		potion_count = 0;
		arrow_count = 0;
		npc_count = 0;
	}


	/// <summary>
	/// Adds one empty placeholder per spawn point so that create's RemoveAt(0) keeps the list the
	/// same length; after CreateAll every placeholder has been replaced by a real row in position
	/// order.
	/// </summary>
	public void Setup( PlayMakerFSM fsmEventMessage ) {
		this.fsmEventMessage = fsmEventMessage;
		ClearCount();
		setupDatas.Clear();
		foreach(Transform trans in actorPos) {
			setupDatas.Add(new List<object>());
		}
	}

	/// <summary>
	/// The order treasure, potion, arrow, npc must match the indices read in Load.
	/// </summary>
	public List<int> Save() {
		return new List<int>() { treasure_count, potion_count, arrow_count, npc_count };
	}

	public List<QueueData> SaveQueue() {
		// Returns the live list, so later Enqueue or create calls show up in what the caller
		// holds.
		return queue;
	}

	public List<List<object>> SaveActors() {
		return setupDatas;
	}

	/// <summary>
	/// Row i is placed at spawn point i, so the rows must be in position order, as create leaves
	/// them. Boss rows already carry the decremented field level stored by create, so no further
	/// correction is made here.
	/// </summary>
	private void LoadActors( List<List<object>> datas ) {
		int i = 0;

		foreach ( List<object> data in datas ) {
			int arrayID = (int)data[0];
			Actor.Type type = (Actor.Type)(int)data[1];
			int fieldID = (int)data[2];
			int fieldLevel = (int)data[3];
			Command command = (Command)(int)data[4];
			int fairyTextID = (int)data[5];
			bool isForceFood = (bool)data[6];

			List<GameObject> sets = prefabSets;

			if ( type == Actor.Type.BOSS ) {
				sets = prefabSetsBoss;
			}
			// The true flag tells ActorGroup.Setup that the group is being restored rather than
			// newly spawned.
			createActorGroup( sets, arrayID, i, fieldID, fieldLevel, command, fairyTextID, isForceFood, true );
			i++;
		}
		//初期は画像送らないと表示されないので例外処理
		actorRoot.GetChild(0).GetComponent<ActorGroup>().SetupCanvas();
		// The loaded list becomes the live one, so the next create slides this same list.
		setupDatas = datas;
	}

	public void Load( List<int> data, List<QueueData> queue, List<List<object>> actors ) {
		treasure_count = data[0];
		potion_count = data[1];
		arrow_count = data[2];
		npc_count = data[3];

		this.queue = queue;
		// During the ending only the counters and queue are restored; no groups are built.
		if ( !GameManager.Instance.IsEnding() ) {
			LoadActors( actors );
		}
	}

	/// <summary>
	/// create the specified fieldLevel fieldID posID hpRate.
	/// </summary>
	private void create( int fieldLevel, int fieldID, int posID, float hpRate ) {
		Actor.Type type = Actor.Type.NONE;

		// 生成キューにIDがあれば、それを生成
		if ( queue.Count == 0 ) {
			// デバッグ　
			if ( debugForceType != Actor.Type.NONE ) {
				type = debugForceType;
			}

			if ( type == Actor.Type.NONE ) {
				// --------------------
				// 外から指定されていないので、生成確率をもとに、タイプを決定
				int rate_enemy = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_SET_RATE_ENEMY]._DATA_VALUE_INT;
				int rate_treasure = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_SET_RATE_TREASURE]._DATA_VALUE_INT;
				int rate_potion = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_SET_RATE_POTION]._DATA_VALUE_INT;
				int rate_arrow = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_SET_RATE_ARROW]._DATA_VALUE_INT;
				int rate_npc = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_SET_RATE_NPC]._DATA_VALUE_INT;
				int max_treasure = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_AREA_MAX_TREASURE]._DATA_VALUE_INT;
				int max_potion = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_AREA_MAX_POTION]._DATA_VALUE_INT;
				int max_arrow = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_AREA_MAX_ARROW]._DATA_VALUE_INT;
				int max_npc = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_AREA_MAX_NPC]._DATA_VALUE_INT;
				float border_hard = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_POTION_RATE_UP_HP]._DATA_VALUE_FLOAT;
				float border_easy = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_POTION_RATE_DOWN_HP]._DATA_VALUE_FLOAT;

				// hpRateにより補正
				if ( hpRate == 1.0f ) {
					rate_potion = 0;
				} else if ( hpRate <= border_hard ) {
					rate_potion *= 2;
				} else if ( hpRate >= border_easy ) {
					rate_potion /= 2;
				}

				// MAXにより補正
				if ( treasure_count >= max_treasure ) {
					rate_treasure = 0;
				}
				if ( potion_count >= max_potion ) {
					rate_potion = 0;
				}
				if ( arrow_count >= max_arrow ) {
					rate_arrow = 0;
				}
				if ( npc_count >= max_npc ) {
					rate_npc = 0;
				}

				List<Rate.LotData> lots = new List<Rate.LotData>();
				lots.Add( new Rate.LotData( rate_enemy, Actor.Type.ENEMY ) );
				lots.Add( new Rate.LotData( rate_treasure, Actor.Type.TREASURE ) );
				lots.Add( new Rate.LotData( rate_potion, Actor.Type.POTION ) );
				lots.Add( new Rate.LotData( rate_arrow, Actor.Type.ARROW ) );
				lots.Add( new Rate.LotData( rate_npc, Actor.Type.NPC ) );

				// The returned index points into lots, whose data holds the Actor.Type for that
				// entry.
				int lot = Rate.Lot( lots );

				type = (Actor.Type)(int)lots[lot].data;
			}

			// An NPC is never spawned directly: it is queued with BLANK padding on both sides.
			// With before 2 and after 1 the queue becomes BLANK, BLANK, NPC, BLANK, and this call
			// already takes the first BLANK from it.
			if ( type == Actor.Type.NPC ) {
				int before = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_NPC_PREV_BLANK_NUM]._DATA_VALUE_INT;
				int after = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.INT_NPC_AFTER_BLANK_NUM]._DATA_VALUE_INT;
				for ( int i = 0; i < before; i++ ) {
					queue.Add( new QueueData( Actor.Type.BLANK, Command.NONE ) );
				}
				queue.Add( new QueueData( type, Command.NONE ) );
				for ( int i = 0; i < after; i++ ) {
					queue.Add( new QueueData( Actor.Type.BLANK, Command.NONE ) );
				}
			}
		}

		//EnemyGroupの生成（自動生成　設定リストから)
		Command command = Command.NONE;
		int fairyTextID = 0;
		int tutorialEventID = 0;
		bool isForceFood = false;

		// A queued entry also supplies its command and text and tutorial IDs; a drawn type keeps
		// the defaults above.
		if ( queue.Count > 0 ) {
			type = queue[0].type;
			command = queue[0].command;
			fairyTextID = queue[0].fairyTextID;
			tutorialEventID = queue[0].tutorialEventID;

			queue.RemoveAt( 0 );

			// queueから取り出した場合はNPCのみ数に入れる
			if ( type == Actor.Type.NPC ) {
				npc_count = Mathf.Clamp(npc_count + 1, 0, int.MaxValue);
			}
		} else {
			// queueから取り出していない場合は、数に入れる
			switch ( type ) {
				case Actor.Type.ARROW:
				arrow_count = Mathf.Clamp(arrow_count + 1, 0, int.MaxValue);
				break;
				case Actor.Type.POTION:
				potion_count = Mathf.Clamp(potion_count + 1, 0, int.MaxValue);
				break;
				case Actor.Type.TREASURE:
				treasure_count = Mathf.Clamp(treasure_count + 1, 0, int.MaxValue);
				break;
			}
		}

		// TypeからPrefabを抽出して、ArrayIDを抽選する
		List<GameObject>	sets = prefabSets;
		int					arrayID = 0;

		// The index selects a prefab from prefabSets, or from prefabSetsBoss for a boss.
		switch ( type ) {
		case Actor.Type.BLANK:
			arrayID = 3;
			break;

		case Actor.Type.ENEMY:
		// Any type without its own case, NONE included, is handled as an enemy.
		default:
			if ( tutorialEventID > 0 ) {
				// A tutorial event pins a fixed enemy prefab; an ID not listed below gets the
				// plain soldier at 10.
				switch ( tutorialEventID ) {
				case 4:
				default:
					// 一般兵士（限定条件付き) fieldに合わせて画像があるのでこれで指定する
					arrayID = 10;
					break;

				case 5:
					// 赤マント
					arrayID = UnityEngine.Random.Range( 10, 15 );
					break;

				case 6:
					// スケルトン
					arrayID = 30;
					break;

				case 7:
					// 水溜まり
					arrayID = 74;
					break;

				case 8:
					// スケルトンメイジ
					arrayID = 30;
					isForceFood = true;
					break;

				case 10:
					// タカラ箱持ちのスケルトンメイジ
					arrayID = 121;
					break;

				case 13:
					// 爆弾持ち
					arrayID = 122;
					break;

				case 14:
					// 石持ち
					arrayID = 123;
					break;

				case 15:
					// 復活持ち
					arrayID = 124;
					break;
				}
			} else {
				// --------------------
				// 確率抽選
				List<Rate.LotData> lots = new List<Rate.LotData>();
				int loopLevel = GameManager.Instance.GetLoopLevel();


				//fieldID指定
				{
					bool isExpert = GameData.IsExpertMode();
					// Only rows for this field are candidates; rows flagged EX join only in expert
					// mode, and each row's rate is its weight in the draw.
					var lot_array = from row in Google2u.ActorSetData.Instance.Rows
									where row._FIELD_ID == fieldID && ( !row._EX_FLAG || (row._EX_FLAG && isExpert) )
									select row;

					foreach ( var value in lot_array ) {
							lots.Add( new Rate.LotData( value._RATE, value._ARRAY_ID ) );
					}	

				}
				

				int lot = Rate.Lot( lots );
				arrayID = (int)lots[lot].data;
			}
			break;

		case Actor.Type.BOSS:
			// ボスは敵のレベルに-1補正
			sets = prefabSetsBoss;
			// The lowered level is what gets saved in setupDatas below, so a reload keeps the same
			// level.
			fieldLevel--;
			arrayID = Google2u.EnemyBossData.Instance.Rows[ActorGroup.GetBossGroupID( fieldID )]._ARRAY_ID;
			break;

		case Actor.Type.POTION:
			arrayID = 1;
			break;

		case Actor.Type.TREASURE:
			arrayID = 0;
			break;

		case Actor.Type.STONE:
			arrayID = 2;
			break;

		case Actor.Type.NPC:
			arrayID = 4;
			break;

		case Actor.Type.ARROW:
			if ( GameManager.Instance.IsTutorial() ) {
				//チュートリアルの弾切れ用に矢筒で固定する
				arrayID = 5;
			} else {
				// The integer Range gives 5 to 9, one of five arrow prefabs.
				arrayID = UnityEngine.Random.Range( 5, 10 );
			}
			break;
		}

		createActorGroup( sets, arrayID, posID, fieldID, fieldLevel,command, fairyTextID, isForceFood, false );

		//再生成用の標準Datasを設定
		List<object> data = new List<object>();
		data.Add( arrayID );
		data.Add( type );
		data.Add( fieldID );
		data.Add( fieldLevel );
		data.Add( command );
		data.Add( fairyTextID );
		data.Add( isForceFood );
		// The oldest row is dropped and the new one appended, so the list slides with the groups
		// and keeps one row per spawn point.
		setupDatas.RemoveAt( 0 );
		setupDatas.Add( data );
	}

	private void createActorGroup( List<GameObject> prefabs, int array_id, int posID, int fieldID, int fieldLevel, Command command, int fairyTextID, bool isForceFood, bool isLoad ) {
		Transform pos = actorPos.GetChild( posID );
		// The group spawns at the transform of the given spawn point; SetParent with true keeps
		// that world placement under actorRoot.
		GameObject obj = Instantiate( prefabs[array_id], pos.position, pos.rotation ) as GameObject;
		obj.transform.SetParent( actorRoot, true );
		obj.GetComponent<ActorGroup>().Setup( posID, fieldID, fieldLevel, command, fairyTextID, isForceFood, isLoad, fsmEventMessage );
	}

	/// <summary>
	/// Creates all.
	/// </summary>
	public void CreateAll() {
		for ( int i = 0; i < actorPos.childCount; i++ ) {
			// The initial fill uses field 0, level 0 and an HP rate of 1.0, so potions have weight
			// 0 in any random draws made here.
			create(0, 0, i, 1.0f);
		}
		//初期は画像送らないと表示されないので例外処理
		actorRoot.GetChild(0).GetComponent<ActorGroup>().SetupCanvas();
	}

	///<summary> 現在参照しているカレントのEnemyGroupを返す </summary>
	public ActorGroup GetCurrentActorGroup() {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>();
	}

	public int GetCurrentFieldID() {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().GetFieldID();
	}

	public int GetCurrentFieldLevel() {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().GetFieldLevel();
	}
	
	public Actor.Type GetCurrentType() {
		return actorRoot.GetChild(0).GetComponent<ActorGroup>().GetActorType();
	}

	public Command GetCurrentCommand() {
		return actorRoot.GetChild(0).GetComponent<ActorGroup>().GetCommand();
	}

	public int GetCurrentFairyTextID() {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().GetFairyTextID();
	}

	public void TurnAfter() {
		actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().TurnAfter();
	}

	public ActorGroup.DamageResult Damage( Actor.Dir dir, float damage, out bool isCritical ) {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().Damage( dir, damage, out isCritical );
	}

	public bool HasCurrentEscape() {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().HasEscape();
	}

	public bool HasCurrentBomb() {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().HasBomb();
	}

	/// <summary>
	/// そのターンにアイテム使用したらtrue アイテム使わなければスルーしてfalse
	/// </summary>
	public bool Use( out PlayMakerFSM fsm ) {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().Use( out fsm );
	}

	public bool UseFood( out int addPoint ) {
		return actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().UseFood( out addPoint );
	}

	/// <summary>
	/// Called once per advance: the front group is asked to die, every group moves along actorPos,
	/// and a new group is created at the last spawn point, so the row keeps its length.
	/// </summary>
	public void Step( int fieldLevel, int fieldID, float hpRate ) {
		//生き残りを回収する前に、画面のhp showをすべてクリア
		Actor.ClearAllCanvas();

		actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().KillRequest();

		foreach ( Transform trans in actorRoot ) {
			trans.GetComponent<ActorGroup>().Move( actorPos );
		}

		create( fieldLevel, fieldID, actorPos.childCount - 1, hpRate );
	}

	/// <summary>
	/// Enqueue the specified type. 生成キューに追加
	/// </summary>
	public void Enqueue( Actor.Type type, Command command = Command.NONE, int fairyTextID = 0, int tutorialEventID = 0 ) {
		queue.Add( new QueueData( type, command, fairyTextID, tutorialEventID ) );
	}

	public void StartAction() {
		actorRoot.GetChild( 0 ).GetComponent<ActorGroup>().StartAction();
	}

	public void SendEventAll( string ev ) {
		// Walks the children of the current group's first child and sends the event to the first
		// FSM found under each; children without an FSM are skipped.
		foreach ( Transform trans in actorRoot.GetChild( 0 ).GetChild( 0 ) ) {
			PlayMakerFSM fsm = trans.GetComponentInChildren<PlayMakerFSM>();
			if ( fsm ) {
				fsm.SendEvent( ev );
			}
		}
	}
}
