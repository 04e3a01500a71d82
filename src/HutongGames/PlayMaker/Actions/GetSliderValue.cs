/*
 * Copies a UI Slider's current value into a generic FSM variable once, when the state is entered.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.GUIElement)]
	public class GetSliderValue : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[ActionSection("Store Result")]
		[Tooltip("Store the result of the method call.")]
		[UIHint(UIHint.Variable)]
		public FsmVar storeResult;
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
			DoGetSliderValue(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Stores the Slider's value.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoGetSliderValue(GameObject go)
		{
			this.slider = go.GetComponent<Slider>();
			// Without a Slider a warning is logged and storeResult keeps its old value; OnEnter
			// still calls Finish.
			if (this.slider == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing scrollbar");
				return;
			}
			
			
			// The value lies between the slider's minValue and maxValue, for example 0 to 100 if
			// the slider is set up that way.
			storeResult.SetValue( this.slider.value );
		}
	}
}
