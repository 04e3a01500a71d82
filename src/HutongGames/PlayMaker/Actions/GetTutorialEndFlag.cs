/*
 * FSM action that copies the tutorial-finished flag from GameData, the same flag
 * SetTutorialEndFlag writes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetTutorialEndFlag : FsmStateAction
	{
		[Tooltip("false = 未完了, true = 完了")]
		public FsmBool storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.IsTutorialEnd();
			base.Finish();
		}
	}
}
