/*
 * FSM action that reads the enhance data ID held in one slot of a gem. A slot outside the gem's
 * range gives 0.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemEnhance : FsmStateAction
	{
		public FsmInt inventoryID;
		public FsmInt slotID;
		[Tooltip("スロットに登録されているEnhanceのデータID 0ならなし")]
		public FsmInt storeResult;
		public override void OnEnter()
		{
			int max = Gem.GetGemDataEnhanceCount(this.inventoryID.Value);
			// Valid slots run from 0 to count minus one, so with 3 slots, slot 3 or slot -1 yields
			// 0.
			if (this.slotID.Value >= max || this.slotID.Value < 0)
			{
				this.storeResult.Value = 0;
			}
			else
			{
				this.storeResult.Value = Gem.GetGemDataEnhance(this.inventoryID.Value, this.slotID.Value);
			}
			
			base.Finish();
		}
	}
}
