/*
 * FSM action that reports whether a gem's state is exactly EQUIP. Any other state, NONE included,
 * gives false.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class IsEquipGem : FsmStateAction
	{
		public FsmInt inventoryID;
		[Tooltip("true=装備している, false=装備していない")]
		public FsmBool storeResult;

		public override void OnEnter()
		{
			this.storeResult.Value = (Gem.GetGemDataState(this.inventoryID.Value) == Gem.State.EQUIP);
			base.Finish();
		}
	}
}
