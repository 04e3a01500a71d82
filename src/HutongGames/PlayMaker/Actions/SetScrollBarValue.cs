using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// スクロールバーのValueをセット
	/// </summary>
	[Tooltip("スクロールバーのValueをセット")]
	[ActionCategory(ActionCategory.GUIElement)]
	public class SetScrollBarValue : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[RequiredField]
		[UIHint(UIHint.Variable)]
		public FsmFloat value;
		
		private Scrollbar bar;
		
		/// <summary>
		/// Reset this instance.
		/// </summary>
		public override void Reset()
		{
			gameObject = null;
		}
		
		/// <summary>
		/// OnEnter this instance.
		/// </summary>
		public override void OnEnter()
		{
			DoSetScrollBarValue(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Sets the Scrollbar's value.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetScrollBarValue(GameObject go)
		{
			// Without a Scrollbar only a warning is logged, and the action still finishes.
			bar = go.GetComponent<Scrollbar>();
			if (bar == null) {
				this.LogWarning ("InvokeMethod: " + go.name + " missing scrollbar");
				return;
			}
			
			// The scrollbar clamps the value to its own range.
			bar.value = value.Value;
		}
	}
}
