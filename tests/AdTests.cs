using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The ads of the menu and of the debug scene, and Back where StartApp does not take it.</summary>
	public class AdTests : Play
	{
		[Fact]
		public void Job26_BannerTestCallsAndBackQuits()
		{
			Assert.Contains("ad: admob banner", Start());
			Assert.False(Engine.QuitRequested);

			Start("Test");
			Assert.Contains("ad: adbuddiz interstitial", Do("send Test ADBuddiesShow"));
			Assert.Contains("ad: heyzap mediation test suite", Do("send Test HeyzapShow"));
			Assert.Contains("ad: admob interstitial", Do("send Test AdmobInterstitial"));
			Assert.DoesNotContain("ad:", Do("send Test AdmobInterstitial"));
			Assert.Contains("quit", Do("key Escape"));
			Assert.True(Engine.QuitRequested);
		}
	}
}
