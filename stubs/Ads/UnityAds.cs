// Stand-in for the Unity Ads SDK: no network is reached; a shown ad is reported as an "ad:" line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }

		// An ad is ready once the SDK is initialized.
		public static bool IsReady() { return isInitialized; }

		public static void Show()
		{
			if (isInitialized)
				Engine.Events.Add("ad: unity ads video");
		}
	}
}
