/*
 * FSM action that pauses or resumes the game through GameManager, according to isPause.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetGamePause : FsmStateAction
	{
		public FsmBool isPause;
		public override void OnEnter()
		{
			SingletonMonoBehaviour<GameManager>.Instance.SetGamePause(this.isPause.Value);
			base.Finish();
		}
	}
}
