/*
 * FSM action that stores the player's current gold from GameData.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGold : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.GetGold();
			base.Finish();
		}
	}
}
