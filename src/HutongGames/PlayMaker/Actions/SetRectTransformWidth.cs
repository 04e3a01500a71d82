/*
 * Sets the width of the target's RectTransform from an FSM float once, when the state is entered.
 */
using System;
using System.Reflection;
using UnityEngine;
using System.Security;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.RectTransform)]
	public class SetRectTransformWidth : FsmStateAction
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
			DoSetWidth(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Sets the RectTransform's width.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetWidth(GameObject go)
		{
			// Without a RectTransform a warning is logged and nothing changes; OnEnter still calls
			// Finish.
			trans = go.GetComponent<RectTransform>();
			if (trans == null)
			{
				this.LogWarning("InvokeMethod: " + go.name + " missing");
				return;
			}
			// Only sizeDelta.x changes, and the height is kept; with stretched horizontal anchors,
			// 0 makes the width equal the anchor span.
			trans.sizeDelta = new Vector2( setVar.Value , trans.sizeDelta.y);
		
		
		}
	}
}
