/*
 * Sets chosen edges of a RectTransform's offsets once on entry, writing only the edges whose
 * variables are set.
 */
using UnityEngine;
using System.Security;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.RectTransform)]
	public class RectTransformSetRect : FsmStateAction
	{
		
	   
		[RequiredField]
		public FsmOwnerDefault gameObject;  
		public FsmFloat Left;  
		public FsmFloat Right;  
		public FsmFloat Top;  
		public FsmFloat Bottom;  
		
		// Code that runs on entering the state.
		public override void OnEnter()
		{                       
			var go = Fsm.GetOwnerDefaultTarget(gameObject);                 
			RectTransform r = go.GetComponent<RectTransform>();

			// offsetMin holds (left, bottom) and offsetMax holds (right, top), and each write
			// keeps the other axis; the value goes in raw, so Right = -10 leaves a 10-pixel inset
			// from the right anchor.
			if ( !Left.IsNone ) {
				r.offsetMin = new Vector2 (Left.Value, r.offsetMin.y);
			}

			if ( !Right.IsNone ) {
				r.offsetMax = new Vector2 (Right.Value, r.offsetMax.y);
			}

			if ( !Top.IsNone ) {
				r.offsetMax = new Vector2 (r.offsetMax.x, Top.Value);
			}

			if ( !Bottom.IsNone ) {
				r.offsetMin = new Vector2 (r.offsetMin.x, Bottom.Value);
			}

			Finish ();
        }       
    }
}
