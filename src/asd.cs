/*
 * Initializes Unity Ads if it is not already initialized, then creates, loads and shows an AdMob
 * smart banner at the top of the screen, keeping it in a static field.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class asd : MonoBehaviour
{

    public static BannerView banner;

    void Start()
    {
        if (Advertisement.isInitialized == false)
        {
            Advertisement.Initialize("UNITY-ADS-GAME-ID", false);
        }
        banner = new BannerView("ADMOB-BANNER-UNIT-ID", AdSize.SmartBanner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        banner.LoadAd(request);
        banner.Show();
    }

    // Update is called once per frame
    void Update()
    {

    }

}
