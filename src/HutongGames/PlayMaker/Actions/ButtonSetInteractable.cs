using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.GUIElement)]
	public class ButtonSetInteractable : FsmStateAction
	{
		
		
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[RequiredField]
		public FsmBool setValue;
		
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
			DoSetInteractable(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Sets the Button's interactable flag.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetInteractable(GameObject go)
		{
			// Without a Button only a warning is logged and the action still finishes.
			Button button = go.GetComponent<Button>();
			if (button == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing scrollbar");
				return;
			}
			
			
			button.interactable = setValue.Value;
		}
	}
}
