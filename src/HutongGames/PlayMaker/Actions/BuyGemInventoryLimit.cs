/*
 * FSM action that spends gold to raise the gem inventory limit and reports success or failure
 * through storeResult.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class BuyGemInventoryLimit : FsmStateAction
	{
		[Tooltip("true=購入成功, false=購入失敗")]
		public FsmBool storeResult;
		public override void OnEnter()
		{
			int buy_price = Gem.GetData()._INVENTORY_BUY_PRICE;
			int gold = GameData.GetGold();
			
			// Equal gold and price counts as affordable. On failure neither the gold nor the limit
			// changes.
			if (gold >= buy_price)
			{
				//------------------------------------------
				//	買えるので買う
				//------------------------------------------
				GameData.AddGold(-buy_price);
				GameData.AddGemInventoryLimit();
				storeResult.Value = true;
			}
			else
			{
				//------------------------------------------
				//	買えない
				//------------------------------------------
				storeResult.Value = false;
			}
			
			base.Finish();
		}
	}
}
