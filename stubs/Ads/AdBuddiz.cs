// Stand-in for the AdBuddiz ads SDK: no network is reached; a shown ad is reported as an "ad:" line.
using UnityEngine;

public static class AdBuddizBinding
{
	public static void SetAndroidPublisherKey(string publisherKey) { }
	public static void CacheAds() { }
	public static void ShowAd() { Engine.Events.Add("ad: adbuddiz interstitial"); }
}
