/*
 * FSM action that plays the chosen sound effect through AudioManager and finishes immediately.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.Audio)]
	public class PlaySE : FsmStateAction
	{
		public SE_ID se_id;
		public override void OnEnter()
		{
			SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(se_id, null, 1f);
			base.Finish();
		}
	}
}
