// Stand-in for the Heyzap ads SDK: no network is reached; a shown ad is reported as an "ad:" line.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options) { }

		public static void ShowMediationTestSuite() { Engine.Events.Add("ad: heyzap mediation test suite"); }
	}

	// A fetch makes one ad available; showing it uses it up.
	public static class HZInterstitialAd
	{
		static bool available;

		public static void Fetch() { available = true; }
		public static bool IsAvailable() { return available; }

		public static void Show()
		{
			if (!available)
				return;
			available = false;
			Engine.Events.Add("ad: heyzap interstitial");
		}
	}
}
