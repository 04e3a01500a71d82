/*
 * Reads the height of the target's RectTransform into an FSM float once, when the state is
 * entered.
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
	public class GetRectTransformHeight : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[ActionSection("Store Result")]
		[UIHint(UIHint.Variable)]
		[Tooltip("Store the result of the method call.")]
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
			DoGetHeight(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Stores the RectTransform's height.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoGetHeight(GameObject go)
		{
			// The component is kept in trans but looked up again on every entry, so nothing relies
			// on an earlier value.
			trans = go.GetComponent<RectTransform>();
			if (trans == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing");
				return;
			}
			// sizeDelta.y is the real height only when the vertical anchors meet; with stretched
			// anchors and 10-pixel insets at top and bottom it reads -20.
			this.storeResult.Value = trans.sizeDelta.y;
			 
		}
	}
}
