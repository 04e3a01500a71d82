/*
 * FSM action that rotates the owner around a world point and axis by a set angle, once on entry
 * and, with everyFrame set, again on every update.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class RotateAround : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;

		public bool everyFrame;

		[Tooltip("中心点")]
		public FsmVector3 point;

		[Tooltip("回転軸")]
		public FsmVector3 axis;

		[Tooltip("角度")]
		public FsmFloat angle;


		public override void OnEnter()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(this.gameObject);
			Transform transform = ownerDefaultTarget.transform;
			transform.RotateAround(point.Value, axis.Value, angle.Value);
			if (!this.everyFrame)
			{
				base.Finish();
			}
		}
		
		/// <summary>
		/// The angle is applied once per update and is not scaled by time. At 2 degrees per update,
		/// 60 frames turn 120 degrees, so the speed follows the frame rate.
		/// </summary>
		public override void OnUpdate()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(this.gameObject);
			Transform transform = ownerDefaultTarget.transform;
			transform.RotateAround(point.Value, axis.Value, angle.Value);
		}
	}
}
