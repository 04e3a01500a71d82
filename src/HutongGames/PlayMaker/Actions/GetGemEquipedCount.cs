/*
 * FSM action that stores how many gems Gem reports as equipped.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemEquipedCount : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = Gem.GetGemDataEquipedCount();
			base.Finish();
		}
	}
}
