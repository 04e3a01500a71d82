using System.Collections.Generic;
using UnityEngine;

public class EffectManager : SingletonMonoBehaviour<EffectManager> {

	public enum Type {
		Slash_0,
		Slash_1,
		Slash_2,
		Slash_3,
		Slash_4,
		Slash_5,
		Slash_6,
		Slash_7,
		HIT,
		HIT_CRITICAL,
		HIT_STONE,
		HEAL,
		SOUL,
		STAB,
		HIT_BOMB,
		HIT_GUARD,
		WARP,
		HIT_CHANT,
	}


	public List<GameObject>				effectList;
	public Transform					EffectNode;

	public GameObject Create( string path ) {
		GameObject obj = Resources.Load( path ) as GameObject;

		var objlist = GameObject.Instantiate( obj ) as GameObject;
		objlist.transform.SetParent( EffectNode, false );

		return objlist;
	}


	/// <summary>
	/// The Type values index effectList, so the list order has to follow the enum.
	/// </summary>
	public GameObject Create( Type type ) {
		GameObject obj = effectList[(int)type];

		var objlist = GameObject.Instantiate( obj ) as GameObject;
		objlist.transform.SetParent( EffectNode, false );

		return objlist;
	}

	public GameObject Create( Type type, Vector3 pos ) {
		GameObject obj = effectList[(int)type];

		GameObject prefab = Instantiate( obj, pos, Quaternion.identity ) as GameObject;
		// The world position is kept while it is parented, unlike the other overloads.
		prefab.transform.SetParent( EffectNode );

		return prefab;
	}
}
