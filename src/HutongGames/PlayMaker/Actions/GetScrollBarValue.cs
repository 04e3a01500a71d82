/*
 * Copies a UI Scrollbar's value into a generic FSM variable once, when the state is entered.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[TooltipAttribute("Gets system date and time info and stores it in a string variable")]
	[ActionCategory(ActionCategory.GUIElement)]
	public class GetScrollBarValue : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[Tooltip("Store the result of the method call.")]
		[ActionSection("Store Result")]
		[UIHint(UIHint.Variable)]
		public FsmVar storeResult;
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
			DoGetScrollBarValue(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Stores the Scrollbar's value.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoGetScrollBarValue(GameObject go)
		{

			// Scrollbar.value is a normalized position from 0 to 1, so the stored number lies in
			// that range whatever the bar's size.
			bar = go.GetComponent<Scrollbar>();
			// Without a Scrollbar a warning is logged and storeResult keeps its old value; OnEnter
			// still calls Finish.
			if (bar == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing scrollbar");
				return;
			}

			// Store the result
			storeResult.SetValue(bar.value);
		}
	}
}
