// Stand-in for the StartApp ads SDK: no network is reached; a shown ad is reported as an "ad:" line.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void loadAd() { loaded = true; }

		// Shows the loaded ad, if there is one.
		public static void showAd()
		{
			if (!loaded)
				return;
			loaded = false;
			Engine.Events.Add("ad: startapp interstitial");
		}

		// The SDK has no screen of its own open here, so it never takes the back press.
		public static bool onBackPressed(string gameObjectName) { return false; }
	}
}
