/*
 * FSM action that requests two standard-size banners from the global ad manager, one at the top of
 * the screen and one at the bottom. Each request passes two ad unit IDs.
 */
using GoogleMobileAds.Api;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class ShowPauseBanners : FsmStateAction
	{
		public override void OnEnter()
		{
			SingletonMonoBehaviour<GlobalManager>.Instance.adManager.RequestBanner(
				"YOUR_TOP_BANNER_AD_UNIT_ID_1",
				"YOUR_TOP_BANNER_AD_UNIT_ID_2",
				AdSize.Banner,
				GoogleMobileAds.Api.AdPosition.Top);

			SingletonMonoBehaviour<GlobalManager>.Instance.adManager.RequestBanner(
				"YOUR_BOTTOM_BANNER_AD_UNIT_ID_1",
				"YOUR_BOTTOM_BANNER_AD_UNIT_ID_2",
				AdSize.Banner,
				GoogleMobileAds.Api.AdPosition.Bottom);
			
			base.Finish();
		}
	}
}
