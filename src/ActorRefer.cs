/*
 * Holds inspector-assigned prefabs and maps a numeric tag and group index to one of them. Negative
 * tags pick fixed kinds: -2 stone, -3 potion and -4 arrow always take their first prefab, while -5
 * NPC and -6 boss index their lists by groupID. Tags 1 to 16 pick that numbered slot of the enemy
 * set at groupID, and every other tag, including 0 and -1, falls back to the first item prefab.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorRefer : MonoBehaviour {

	[System.Serializable]
	public class EnemyPrefab {
		public GameObject	obj1;
		public GameObject	obj2;
		public GameObject	obj3;
		public GameObject	obj4;
		public GameObject	obj5;
		public GameObject	obj6;
		public GameObject	obj7;
		public GameObject	obj8;
		public GameObject	obj9;
		public GameObject	obj10;
		public GameObject	obj11;
		public GameObject	obj12;
		public GameObject	obj13;
		public GameObject	obj14;
		public GameObject	obj15;
		public GameObject	obj16;
	}

	/// <summary>
	/// Equal to the number of slots in EnemyPrefab.
	/// </summary>
	public const int			ENEMY_GROUP_MAX = 16;

	[SerializeField]
	private GameObject					prefabShadow;
	[SerializeField]
	private List<GameObject>		prefabs_item = new List<GameObject>();
	[SerializeField]
	private List<GameObject>		prefabs_stone = new List<GameObject>();
	[SerializeField]
	private List<GameObject>		prefabs_potion = new List<GameObject>();
	[SerializeField]
	private List<GameObject>		prefabs_arrow = new List<GameObject>();
	[SerializeField]
	private List<GameObject>		prefabs_npc = new List<GameObject>();
	[SerializeField]
	private List<GameObject>		prefabs_foods = new List<GameObject>();
	[SerializeField]
	private List<GameObject>		prefabs_boss = new List<GameObject>();
	[SerializeField]
	private List<EnemyPrefab>		prefabs_enemy = new List<EnemyPrefab>();

	public GameObject GetPrefabShadow() {
		return prefabShadow;
	}

	public GameObject GetFood( int type ) {
		// An out-of-range type triggers the assert, and the indexing after it still runs with that
		// value.
		if ( type < 0 || type >= prefabs_foods.Count ) {
			DebugUtils.Assert( false );
		}
		return prefabs_foods[type];
	}

	public GameObject LotActor( int tagID, int groupID ) {
		GameObject prefab;

		switch ( tagID ) {
			default:
			prefab = prefabs_item[0];
			break;

			case -2:
			prefab = prefabs_stone[0];
			break;
			
			case -3:
			prefab = prefabs_potion[0];
			break;

			case -4:
			prefab = prefabs_arrow[0];
			break;

			case -5:
			prefab = prefabs_npc[groupID];
			break;

			case -6:
			prefab = prefabs_boss[groupID];
			break;

			case 1:
			prefab = prefabs_enemy[groupID].obj1;
			break;

			case 2:
			prefab = prefabs_enemy[groupID].obj2;
			break;

			case 3:
			prefab = prefabs_enemy[groupID].obj3;
			break;

			case 4:
			prefab = prefabs_enemy[groupID].obj4;
			break;

			case 5:
			prefab = prefabs_enemy[groupID].obj5;
			break;

			case 6:
			prefab = prefabs_enemy[groupID].obj6;
			break;

			case 7:
			prefab = prefabs_enemy[groupID].obj7;
			break;

			case 8:
			prefab = prefabs_enemy[groupID].obj8;
			break;

			case 9:
			prefab = prefabs_enemy[groupID].obj9;
			break;

			case 10:
			prefab = prefabs_enemy[groupID].obj10;
			break;

			case 11:
			prefab = prefabs_enemy[groupID].obj11;
			break;

			case 12:
			prefab = prefabs_enemy[groupID].obj12;
			break;

			case 13:
			prefab = prefabs_enemy[groupID].obj13;
			break;

			case 14:
			prefab = prefabs_enemy[groupID].obj14;
			break;

			case 15:
			prefab = prefabs_enemy[groupID].obj15;
			break;

			case 16:
			prefab = prefabs_enemy[groupID].obj16;
			break;
		}

		return prefab;
	}
}
