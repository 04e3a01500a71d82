/*
 * On each beat change while music plays and time is not paused, gives every object tagged
 * BGMSync_S a small pulse and every object tagged BGMSync_M a larger one, each tweened out and
 * back once.
 */
using UnityEngine;

public class BgmSync : MonoBehaviour {

	public BgmSync()
	  : base () {
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A time scale of zero means the game is paused, so no pulses start.
		if ( Time.timeScale == 0.0f ) {
			return;
		}

		if ( Music.IsJustChangedBeat() && Music.IsPlaying ) {
			GameObject[] objs = GameObject.FindGameObjectsWithTag( "BGMSync_S" );

			foreach ( GameObject g in objs ) {
				// The target is the current scale plus 0.03 on x and y; setLoopPingPong(1) tweens
				// there and back once over 0.1 seconds.
				Vector3 size = g.transform.localScale + new Vector3( 0.03f, 0.03f, 0f );
				LeanTween.scale( g, size, 0.1f ).setLoopPingPong( 1 );
			}

			objs = GameObject.FindGameObjectsWithTag( "BGMSync_M" );
			foreach ( GameObject g in objs ) {
				Vector3 size = g.transform.localScale + new Vector3( 0.1f, 0.1f, 0f );
				LeanTween.scale( g, size, 0.1f ).setLoopPingPong( 1 );
			}
		}
	}
}
