/*
 * Sets the height of the target's RectTransform from an FSM float once, when the state is entered.
 */
using System;
using System.Reflection;
using UnityEngine;
using System.Security;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[TooltipAttribute("Gets system date and time info and stores it in a string variable")]
	[ActionCategory(ActionCategory.RectTransform)]
	public class SetRectTransformHeight : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[RequiredField]
		public FsmFloat setVar;
		private RectTransform trans;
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
			DoSetHeight(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Sets the RectTransform's height.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetHeight(GameObject go)
		{
			// Without a RectTransform a warning is logged and nothing changes; OnEnter still calls
			// Finish.
			trans = go.GetComponent<RectTransform>();
			if (trans == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing");
				return;
			}
			// Only sizeDelta.y changes, and the width is kept; with stretched vertical anchors
			// this value is relative, so 0 makes the height equal the anchor span.
			trans.sizeDelta = new Vector2( trans.sizeDelta.x  , setVar.Value);
		
		
		}
	}
}
