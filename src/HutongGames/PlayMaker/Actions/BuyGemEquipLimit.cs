/*
 * FSM action that spends gold to raise the gem equip limit and writes into storeResult whether the
 * purchase went through.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class BuyGemEquipLimit : FsmStateAction
	{
		[Tooltip("true=購入成功, false=購入失敗")]
		public FsmBool storeResult;

		public override void OnEnter()
		{
			int buy_price = Gem.GetData()._EQUIP_BUY_PRICE;
			int gold = GameData.GetGold();
			
			// A balance equal to the price still buys, so 500 gold against a price of 500 leaves
			// 0. Gold is deducted before the limit grows.
			if (gold >= buy_price)
			{
				//------------------------------------------
				//	買えるので買う
				//------------------------------------------
				GameData.AddGold(-buy_price);
				GameData.AddGemEquipLimit();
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
