/*
 * Instantiates effects under EffectNode, either loaded by a resource path or taken from effectList
 * by the Type value. The list order must match the enum order, because each Type is cast to an
 * index.
 */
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
		GameObject prefab = Resources.Load( path ) as GameObject;

		var effect = GameObject.Instantiate( prefab );
		// With false, the prefab's local transform is kept relative to EffectNode.
		effect.transform.SetParent( EffectNode, false );

		return effect;
	}


	public GameObject Create( Type type ) {
		GameObject prefab = effectList[(int)type];

		var effect = GameObject.Instantiate( prefab );
		effect.transform.SetParent( EffectNode, false );

		return effect;
	}

	public GameObject Create( Type type, Vector3 pos ) {
		GameObject prefab = effectList[(int)type];

		GameObject effect = Instantiate( prefab, pos, Quaternion.identity ) as GameObject;
		// The default SetParent keeps the world position given to Instantiate.
		effect.transform.SetParent( EffectNode );

		return effect;
	}
}
