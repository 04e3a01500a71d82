/*
 * FSM action that passes a mission button's index to the result manager's press handler.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class RunMissionButton : FsmStateAction
	{
		[Tooltip("ボタンID : 0 origin")]
		public FsmInt button_id;

		public override void OnEnter()
		{
			SingletonMonoBehaviour<GameManager>.Instance.resultManager.PushMissionButton(this.button_id.Value);
			base.Finish();
		}
	}
}
