// Stand-in for GoogleMobileAds.Api (Google Mobile Ads plug-in): no ad is ever filled. LoadAd raises
// OnAdFailedToLoad at once, IsLoaded() stays false (unless a test fills the reward video), Show/Hide do nothing visible.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition
	{
		Top,
		Bottom,
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	static class NoFill
	{
		internal static void Fail(object sender, EventHandler<AdFailedToLoadEventArgs> handler, string kind)
		{
			Console.WriteLine("[GoogleMobileAds] " + kind + ": no fill");
			if (handler != null) {
				handler(sender, new AdFailedToLoadEventArgs { Message = "No fill" });
			}
		}
	}

	public class BannerView
	{
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd(AdRequest request) { NoFill.Fail(this, OnAdFailedToLoad, "banner"); }

		public void Show() { }

		public void Hide() { }

		public void Destroy() { }
	}

	public class InterstitialAd
	{
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request) { NoFill.Fail(this, OnAdFailedToLoad, "interstitial"); }

		public bool IsLoaded() { return false; }

		public void Show() { }

		public void Destroy() { }
	}

	public class RewardBasedVideoAd
	{
		static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

		public static RewardBasedVideoAd Instance { get { return instance; } }

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<Reward> OnAdRewarded;

		RewardBasedVideoAd()
		{
		}

		// Set by a test's own call only: a video is filled, and the player closes it, watched or not.
		public bool filledByTest;

		public void LoadAd(AdRequest request, string adUnitId) { NoFill.Fail(this, OnAdFailedToLoad, "reward video"); }

		public bool IsLoaded() { return filledByTest; }

		public void Show() { }

		public void CloseByTest(bool watched)
		{
			if (watched && OnAdRewarded != null) {
				OnAdRewarded(this, new Reward());
			}
			if (OnAdClosed != null) {
				OnAdClosed(this, EventArgs.Empty);
			}
		}
	}
}
