/*
 * Sets a UI Slider's value from an FSM float once, when the state is entered.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.GUIElement)]
	public class SetSliderValue : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[ActionSection("Store Result")]
		[Tooltip("Store the result of the method call.")]
		[UIHint(UIHint.Variable)]
		public FsmFloat setVal;
		private Slider slider;
		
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
			DoSetSliderValue(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Sets the Slider's value.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetSliderValue(GameObject go)
		{
			this.slider = go.GetComponent<Slider>();
			// Without a Slider a warning is logged and the value is not set; OnEnter still calls
			// Finish.
			if (this.slider == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing");
				return;
			}
			
			
			// The Slider clamps the value to its range, and rounds it if wholeNumbers is on, so
			// 3.6 on a 0 to 1 slider becomes 1; the assignment raises onValueChanged.
			this.slider.value =  setVal.Value ;
		}
	}
}
