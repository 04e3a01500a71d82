/*
 * FSM action that changes a RectTransform's pivot and shifts its local position to match, so the
 * rectangle keeps its place on screen.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class RectTransformChangePivot : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;

		[Tooltip("中心点")]
		public FsmVector2 pivot;

		public override void OnEnter()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(this.gameObject);
			RectTransform rectTransform = ownerDefaultTarget.GetComponent<RectTransform>();
			Vector2 oldPivot = rectTransform.pivot;
			rectTransform.pivot = this.pivot.Value;
			Vector3 localPosition = rectTransform.localPosition;
			// The shift is the pivot change times sizeDelta. With a width of 100 and pivot x
			// moving from 0.5 to 1, x grows by 50.
			localPosition.x += (rectTransform.pivot.x - oldPivot.x) * rectTransform.sizeDelta.x;
			localPosition.y += (rectTransform.pivot.y - oldPivot.y) * rectTransform.sizeDelta.y;
			rectTransform.localPosition = localPosition;
			base.Finish();
		}
	}
}
