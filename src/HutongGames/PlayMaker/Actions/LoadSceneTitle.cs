/*
 * FSM action that has FadeManager load the title scene, passing 0.5 as LoadSceneResult does.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class LoadSceneTitle : FsmStateAction
	{
		public override void OnEnter()
		{
			SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("title",0.5f);
			base.Finish();
		}
	}
}
