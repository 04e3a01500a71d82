/*
 * FSM action that asks Gem whether the given inventory entry can serve as a combine child and
 * stores the answer.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class CanConbineChild : FsmStateAction
	{
		public FsmInt inventoryID;

		public FsmBool storeResult;
		public override void OnEnter()
		{
			storeResult.Value = Gem.CanConbineChild(inventoryID.Value);
			base.Finish();
		}
	}
}
