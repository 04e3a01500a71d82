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
			RectTransform component = ownerDefaultTarget.GetComponent<RectTransform>();
			Vector2 pivot = component.pivot;
			component.pivot = this.pivot.Value;
			// Shifts the position by the pivot change times the size so the rectangle stays in
			// place; e.g. pivot x 0 to 0.5 on a 200-wide rect adds 100 to x.
			Vector3 localPosition = component.localPosition;
			localPosition.x += (component.pivot.x - pivot.x) * component.sizeDelta.x;
			localPosition.y += (component.pivot.y - pivot.y) * component.sizeDelta.y;
			component.localPosition = localPosition;
			base.Finish();
		}
	}
}
