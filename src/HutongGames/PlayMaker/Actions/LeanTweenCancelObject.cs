/*
 * Cancels LeanTween tweens on the target GameObject and finishes at once.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("LeanTween")]
	[Tooltip("Cancel tweens with specific ID for a GameObject")]
    public class LeanTweenCancelObject : FsmStateAction
    {
		[RequiredField]
		[Tooltip("Gameobject that you wish to cancel tween.")]
		public FsmOwnerDefault gameObject;
		
        public override void OnEnter()
        {
            var go = Fsm.GetOwnerDefaultTarget(gameObject);
			// No tween id is passed, so every tween on go is cancelled.
			LeanTween.cancel (go);
			Finish ();
        }
    }
}
