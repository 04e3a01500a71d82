/*
 * FSM action that copies GameData.GetGemInventoryLimitAddRest into storeResult and then finishes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemInventoryLimitAddRest : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.GetGemInventoryLimitAddRest();
			base.Finish();
		}
	}
}
