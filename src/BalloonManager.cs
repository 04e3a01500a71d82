using UnityEngine;

/// <summary>
/// Shows one of three balloons, selected by child index in the order FOOD, WATER, OTHER. Show never
/// hides the others, so Hide, which deactivates every child, clears them all.
/// </summary>
public class BalloonManager : SingletonMonoBehaviour<BalloonManager> {

	public enum Type {
		FOOD,
		WATER,
		OTHER,
	}


	public void Show( Type type ) {
		switch ( type ) {
			case Type.FOOD:
			transform.GetChild( 0 ).gameObject.SetActive( true );
			break;

			case Type.WATER:
			transform.GetChild( 1 ).gameObject.SetActive( true );
			break;

			case Type.OTHER:
			transform.GetChild( 2 ).gameObject.SetActive( true );
			break;
		}
	}

	public void Hide() {
		foreach ( Transform t in transform ) {
			t.gameObject.SetActive( false );
		}
	}
}
