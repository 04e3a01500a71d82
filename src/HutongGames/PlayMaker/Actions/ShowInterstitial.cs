/*
 * FSM action that asks the global ad manager to show an interstitial ad, then finishes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class ShowInterstitial : FsmStateAction
	{
		public override void OnEnter()
		{
			SingletonMonoBehaviour<GlobalManager>.Instance.adManager.ShowInterstitial();
			base.Finish();
		}
	}
}
