/*
 * FSM action that stores how many gems the inventory holds, using Gem.Count.
 */
using System;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemInventoryCount : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = Gem.Count();
			base.Finish();
		}
	}
}
