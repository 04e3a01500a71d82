/*
 * FSM action that copies GameData.GetGemEquipLimitAddRest into storeResult and finishes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemEquipLimitAddRest : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.GetGemEquipLimitAddRest();
			base.Finish();
		}
	}
}
