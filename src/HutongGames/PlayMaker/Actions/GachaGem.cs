/*
 * FSM action that pays the gem price in gold, generates a new gem, and reports both whether it
 * succeeded and the new gem's inventory ID.
 */
using System;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GachaGem : FsmStateAction
	{
		[Tooltip("true=買えた, false=買えなかった")]
		public FsmBool storeResult;
		[Tooltip("ガチャで得たGemのインベントリID")]
		public FsmInt outInventoryID;

		public override void OnEnter()
		{
			int buy_price = Gem.GetData()._BUY_PRICE;
			int gold = GameData.GetGold();
			
			if (gold >= buy_price)
			{
				//------------------------------------------
				//	買えるので買う
				//------------------------------------------
				GameData.AddGold(-buy_price);
				Gem.Generate();
				// The ID is taken as the last index, which relies on Gem.Generate appending the
				// gem. With 4 gems after generation, the ID is 3. On failure, outInventoryID is
				// left untouched.
				outInventoryID.Value = Gem.Count()-1;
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
