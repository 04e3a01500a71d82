/*
 * FSM action that asks the global ad manager to remove its banners, then finishes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class DestroyBanners : FsmStateAction
	{
		public override void OnEnter()
		{
			SingletonMonoBehaviour<GlobalManager>.Instance.adManager.DestroyBanners();
			base.Finish();
		}
	}
}
