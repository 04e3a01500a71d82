/*
 * FSM action that asks Gem for the combine rate of a base and child gem pair and stores it as a
 * float.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetConbineRate : FsmStateAction
	{
		public FsmInt baseInventoryID;
		public FsmInt childInventoryID;

		public FsmFloat storeResult;
		public override void OnEnter()
		{
			storeResult.Value = Gem.GetConbineRate(baseInventoryID.Value,childInventoryID.Value);
			base.Finish();
		}
	}
}
