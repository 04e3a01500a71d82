/*
 * Writes an FSM string into a UI Text component once, when the state is entered.
 */
using System;
using System.Reflection;
using UnityEngine;
using System.Security;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.GUIElement)]
	[TooltipAttribute("テキストをセット")]
	public class SetText : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[RequiredField]
		public FsmString setVar;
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
			DoSetText(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Sets the Text's text.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetText(GameObject go)
		{
			text = go.GetComponent<Text>();
			// Without a Text a warning is logged and the text is left unchanged; OnEnter still
			// calls Finish.
			if (text == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing");
				return;
			}
			// The string replaces the whole text, and rich-text tags in it are kept as written.
			text.text = setVar.Value;
		
		
		}
	}
}
