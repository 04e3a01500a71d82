/*
 * FSM action that asks Gem whether the given inventory entry can serve as a combine base and
 * stores the answer.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class CanConbineBase : FsmStateAction
	{
		public FsmInt inventoryID;
		
		public FsmBool storeResult;
		public override void OnEnter()
		{
			storeResult.Value = Gem.CanConbineBase(inventoryID.Value);
			base.Finish();
		}
	}
}
