/*
 * FSM action that copies the float values of the verts array into a new list on the owner's Chart
 * component.
 */
using System.Linq;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetChart : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;

		public FsmFloat[] verts;

		public override void OnEnter()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(this.gameObject);
			Chart chart = ownerDefaultTarget.GetComponent<Chart>();
			// A new list is built on each entry, so later edits to these FSM floats do not reach
			// the chart.
			chart.verts = (from x in this.verts
			select x.Value).ToList<float>();
			base.Finish();
		}
	}
}
