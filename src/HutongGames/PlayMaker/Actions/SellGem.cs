/*
 * FSM action that sells the gem at the given inventory ID through Gem.Sell.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SellGem : FsmStateAction
	{
		public FsmInt inventoryID;
		public override void OnEnter()
		{
			Gem.Sell(this.inventoryID.Value);
			base.Finish();
		}
	}
}
