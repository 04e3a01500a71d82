/*
 * FSM action that writes the tutorial-finished flag into GameData, where GetTutorialEndFlag reads
 * it.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetTutorialEndFlag : FsmStateAction
	{
		[Tooltip("false = 未完了, true = 完了")]
		public FsmBool end_flag;

		public override void OnEnter()
		{
			GameData.SetTutorialEnd(this.end_flag.Value);
			base.Finish();
		}
	}
}
