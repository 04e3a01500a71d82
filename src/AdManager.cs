using System;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Ads through AdMob: banners (a stack, one list of banners per screen), an interstitial (also used
/// as the wall) and the reward video (AdColony through AdMob mediation).
/// </summary>
public class AdManager
{
	public class Description
	{
		public string ADMOB_AndroidUnitId;
		public string ADMOB_iOSUnitId;
		public string AC_iOSAppID;
		public string AC_iOSZoneID;
		public string AC_AndroidAppID;
		public string AC_AndroidZoneID;
	}

	public enum MovieShowResult
	{
		Finished,
		Skipped,
		Failed,
	}

	private Description desc;

	// Banners shown now, and the lists hidden by PushBanners.
	private List<BannerView> banners = new List<BannerView>();
	private Stack<List<BannerView>> bannerStack = new Stack<List<BannerView>>();

	private InterstitialAd interstitial;

	private Action<MovieShowResult> movieCallback;
	private bool isRewarded = false;

	public AdManager(Description desc)
	{
		this.desc = desc;
		RewardBasedVideoAd movie = RewardBasedVideoAd.Instance;
		movie.OnAdRewarded += (sender, reward) => { isRewarded = true; };
		movie.OnAdClosed += (sender, args) => { endMovie(isRewarded ? MovieShowResult.Finished : MovieShowResult.Skipped); };
	}

	private string UnitId
	{
		get {
			if (Application.platform == RuntimePlatform.Android) {
				return desc.ADMOB_AndroidUnitId;
			}
			return desc.ADMOB_iOSUnitId;
		}
	}

	public void Setup()
	{
		requestMovie();
		requestInterstitial();
	}

	/// <summary>
	/// Tablets (screen near 3:4) get the iPad unit id.
	/// </summary>
	public void RequestBanner(string iPhoneId, string iPadId, AdSize size, AdPosition position)
	{
		float aspect = (float)Mathf.Min(Screen.width, Screen.height) / Mathf.Max(Screen.width, Screen.height);
		string id = aspect > 0.7f ? iPadId : iPhoneId;

		BannerView banner = new BannerView(id, size, position);
		banner.LoadAd(new AdRequest.Builder().Build());
		banners.Add(banner);
	}

	/// <summary>
	/// Hides the banners shown now and keeps them for PopBanners.
	/// </summary>
	public void PushBanners()
	{
		foreach (BannerView banner in banners) {
			banner.Hide();
		}
		bannerStack.Push(banners);
		banners = new List<BannerView>();
	}

	/// <summary>
	/// Destroys the banners shown now and shows again the ones the last PushBanners hid.
	/// </summary>
	public void PopBanners()
	{
		DestroyBanners();
		if (bannerStack.Count > 0) {
			banners = bannerStack.Pop();
			foreach (BannerView banner in banners) {
				banner.Show();
			}
		}
	}

	public void DestroyBanners()
	{
		foreach (BannerView banner in banners) {
			banner.Destroy();
		}
		banners.Clear();
	}

	public void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded()) {
			interstitial.Show();
		}
		else {
			requestInterstitial();
		}
	}

	public void ShowWall()
	{
		ShowInterstitial();
	}

	public bool CanRewardMovie()
	{
		return RewardBasedVideoAd.Instance.IsLoaded();
	}

	/// <summary>
	/// The callback gets Finished after a full view, Skipped when closed early, Failed when no video is ready.
	/// </summary>
	public void ShowRewardMovie(Action<MovieShowResult> callback)
	{
		movieCallback = callback;
		if (!CanRewardMovie()) {
			endMovie(MovieShowResult.Failed);
			return;
		}
		isRewarded = false;
		RewardBasedVideoAd.Instance.Show();
	}

	private void endMovie(MovieShowResult result)
	{
		Action<MovieShowResult> callback = movieCallback;
		movieCallback = null;
		if (callback != null) {
			callback(result);
		}
		requestMovie();
	}

	private void requestMovie()
	{
		RewardBasedVideoAd.Instance.LoadAd(new AdRequest.Builder().Build(), UnitId);
	}

	private void requestInterstitial()
	{
		if (interstitial != null) {
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(UnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
}
