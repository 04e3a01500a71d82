using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// GameObjectのアクティブ判定
	/// </summary>
    [Tooltip("アクティブ判定")]
    [ActionCategory(ActionCategory.GameObject)]
	public class IsGameObjectActive : FsmStateAction
	{
		/// <summary>
		/// The GameObject to test.
		/// </summary>
		[RequiredField]
		public FsmGameObject go;

		/// <summary>
		/// IsActive.
		/// </summary>
		[UIHint(UIHint.Variable)]
		public FsmBool isActive;

		/// <summary>
		/// Event to send if GameObject IsActive is true.
		/// </summary>
		[UIHint(UIHint.FsmEvent)]
		public FsmEvent eventSuccess;

		/// <summary>
		/// Event to send if GameObject IsActive is false.
		/// </summary>
		[UIHint(UIHint.FsmEvent)]
		public FsmEvent eventFailed;

		/// <summary>
		/// Repeat every frame. Useful if you're waiting for the go IsActive to be true.
		/// </summary>
		public bool everyFrame;

		/// <summary>
		/// Reset this instance.
		/// </summary>
		public override void Reset()
		{
			isActive = false;
			
			everyFrame = false;
		}

		/// <summary>
		/// core.
		/// </summary>
		private void core() {
			// Tests activeSelf, so an object whose parent is inactive still counts as active.
			bool b = go.Value.activeSelf;
			isActive.Value = b;
			
			// Exactly one of the two events is sent on each check; either may be null.
			if ( b ) {
				Fsm.Event (eventSuccess);
			} else {
				Fsm.Event (eventFailed);
			}
		}

		/// <summary>
		/// OnEnter this instance.
		/// </summary>
		public override void OnEnter()
		{
			core ();
			
			// With everyFrame set the action never finishes on its own and keeps checking in
			// OnUpdate until an event changes state.
			if (!everyFrame)
			{
				Finish();
			}
		}
		
		/// <summary>
		/// OnUpdate this instance.
		/// </summary>
		public override void OnUpdate()
		{
			core ();
		}
	}
}
