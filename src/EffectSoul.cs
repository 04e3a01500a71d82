/*
 * Throws the object in a random direction on the XY plane with an impulse of 5. After one second
 * it stops the rigidbody and tweens the object over one second to a point computed from the
 * rectangle tagged canvasSoul, as seen through the camera tagged cameraUI.
 */
using UnityEngine;
using System.Collections;

public class EffectSoul : MonoBehaviour {

	public EffectSoul()
	  : base () {
	}

	// Use this for initialization
	IEnumerator Start () {
		Vector3 vec = Quaternion.Euler( 0, 0, Random.Range( 0, 360 ) ) * Vector3.up * 5;

		Rigidbody r = GetComponent<Rigidbody>();
		r.AddForce( vec, ForceMode.Impulse );
		yield return new WaitForSeconds( 1.0f );

		GameObject go = GameObject.FindGameObjectWithTag( "canvasSoul" );
		RectTransform rect = go.GetComponent<RectTransform>();

		Camera	cam = GameObject.FindGameObjectWithTag( "cameraUI" ).GetComponent<Camera>();

		// Starts from the rect's position and shifts it by half its width less 8 on x, and by 64
		// less half its height on y. The result is used as the screen point for the conversion
		// below.
		Vector3 pos = rect.position + new Vector3( rect.sizeDelta.x / 2 - 8f, -rect.sizeDelta.y / 2 + 64f, 0f );

		Vector3 tar = Vector3.zero;

		RectTransformUtility.ScreenPointToWorldPointInRectangle( rect, pos, cam, out tar );

		r.Sleep();
		LeanTween.move( gameObject, tar, 1.0f ).setEase( LeanTweenType.easeOutQuart );
	}
}
