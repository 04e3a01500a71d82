/*
 * FSM action that makes the Animator on the owner object play the state named by key, then
 * finishes at once.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Animator")]
	public class AnimatorPlay : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;

		[RequiredField]
		public FsmString key;

		private Animator animator;

		public override void Reset()
		{
			this.gameObject = null;
		}

		public override void OnEnter()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(this.gameObject);
			// The Animator is looked up again on each entry.
			this.animator = ownerDefaultTarget.GetComponent<Animator>();
			this.animator.Play(key.Value);
			base.Finish();
		}
	}
}
