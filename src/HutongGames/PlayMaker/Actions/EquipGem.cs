/*
 * FSM action that sets a gem's state to EQUIP or to NONE, depending on isEquip.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class EquipGem : FsmStateAction
	{
		public FsmInt inventoryID;
		public FsmBool isEquip;
		[Tooltip("true=成功, false=失敗")]
		public FsmBool storeResult;

		public override void OnEnter()
		{
			// Unequipping writes NONE whatever the gem's earlier state was.
			if (isEquip.Value)
			{
				Gem.SetGemState(this.inventoryID.Value, Gem.State.EQUIP);
			}
			else
			{
				Gem.SetGemState(this.inventoryID.Value, Gem.State.NONE);
			}

			base.Finish();
		}
	}
}
