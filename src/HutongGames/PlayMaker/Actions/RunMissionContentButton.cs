/*
 * FSM action that forwards a mission content button press to the result manager on GameManager.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class RunMissionContentButton : FsmStateAction
	{
		public override void OnEnter()
		{
			SingletonMonoBehaviour<GameManager>.Instance.resultManager.PushMissionContentButton();
			base.Finish();
		}
	}
}
