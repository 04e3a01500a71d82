/*
 * Copies the string of a UI Text component into an FSM string once, when the state is entered.
 */
using System;
using System.Reflection;
using UnityEngine;
using System.Security;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.GUIElement)]
	[TooltipAttribute("テキストを取得")]
	public class GetText : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[ActionSection("Store Result")]
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the result of the method call.")]
		public FsmString storeResult;
		private Text text;
		Type cachedType;
		MethodInfo cachedMethodInfo;

		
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
			DoGetText(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Stores the Text's text.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoGetText(GameObject go)
		{
			text = go.GetComponent<Text>();
			// Without a Text a warning is logged and storeResult keeps its previous string;
			// OnEnter still calls Finish.
			if (text == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing");
				return;
			}
			// The raw text is stored, including any rich-text tags it holds.
			this.storeResult.Value = text.text;
			 
		}
	}
}
