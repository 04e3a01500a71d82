/*
 * Tweens a renderer's material color toward targetColor with LeanTween, ping-pong and two loops,
 * and can first jump to startColor.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	
	[ActionCategory("Rebuild")]
	public class UpdateMaterialColor : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;

		public FsmBool useStartColor;
		public FsmColor startColor;

		[RequiredField]
		public FsmColor targetColor;

		[RequiredField]
		public FsmFloat time;

		public LeanTweenType type = LeanTweenType.easeInCirc;

		
		public override void OnEnter ()
		{
			GameObject go = Fsm.GetOwnerDefaultTarget (this.gameObject);

			if (useStartColor.Value) {
				go.GetComponent<Renderer> ().material.color = startColor.Value;
			}


			// A running tween on go is cancelled first so that it does not keep driving the color
			// alongside the new one.
			if (LeanTween.isTweening (go)) {
				LeanTween.cancel (go);
			}
			LTDescr ltd = LeanTween.color (go, targetColor.Value, time.Value);
			ltd.setLoopCount (2);
			ltd.setLoopPingPong ();
			ltd.setEase (type);

			// Finish runs right away, and the tween goes on by itself after the state moves on.
			Finish();
		}
	}
}
