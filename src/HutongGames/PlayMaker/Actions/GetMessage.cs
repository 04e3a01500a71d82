/*
 * FSM action that looks up a message string by ID in GameData and stores it.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetMessage : FsmStateAction
	{
		public FsmInt id;
		public FsmString storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.GetMessage(this.id.Value);
			base.Finish();
		}
	}
}
