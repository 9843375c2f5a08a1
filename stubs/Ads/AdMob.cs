// Stand-in for the Google Mobile Ads (AdMob) SDK: no network is reached; a shown ad is reported as
// an "ad:" line. The request completes as soon as it is made.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class BannerView
	{
		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request) { loaded = true; }

		public void Show()
		{
			if (loaded)
				Engine.Events.Add("ad: admob banner");
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Engine.Events.Add("ad: admob interstitial");
		}
	}
}
