/*
 * FSM action that copies GameData.IsEnding into storeResult and finishes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetEndingFlag : FsmStateAction
	{
		[Tooltip("true = エンディング中")]
		public FsmBool storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.IsEnding();
			base.Finish();
		}
	}
}
