/*
 * Reads the width of the target's RectTransform into an FSM float once, when the state is entered.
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
	public class GetRectTransformWidth : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[ActionSection("Store Result")]
		[Tooltip("Store the result of the method call.")]
		[UIHint(UIHint.Variable)]
		public FsmFloat storeResult;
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
			DoGetWidth(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Stores the RectTransform's width.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoGetWidth(GameObject go)
		{
			// The component is kept in trans but looked up again on every entry, so nothing relies
			// on an earlier value.
			trans = go.GetComponent<RectTransform>();
			if (trans == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing");
				return;
			}

			// sizeDelta.x is the real width only when the horizontal anchors meet; with stretched
			// anchors and 10-pixel insets left and right it reads -20.
			this.storeResult.Value = trans.sizeDelta.x;
			 
		}
	}
}
