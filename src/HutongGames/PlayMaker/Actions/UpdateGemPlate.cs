/*
 * FSM action that passes the owner object and an inventory ID to
 * InfiniteScrollItemShop.UpdatePlate, then finishes.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class UpdateGemPlate : FsmStateAction
	{
		public FsmOwnerDefault gameObject;
		public FsmInt inventoryID;
		public override void OnEnter()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(gameObject);

			InfiniteScrollItemShop.UpdatePlate(ownerDefaultTarget,inventoryID.Value);

			base.Finish();
		}
	}
}
