/*
 * FSM action that stores the current gem inventory limit read from GameData.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemInventoryLimit : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.GetGemInventoryLimit();
			base.Finish();
		}
	}
}
