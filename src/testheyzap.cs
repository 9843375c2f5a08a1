/*
 * Starts three ad networks together: Heyzap with no options, AdBuddiz with its publisher key and
 * an ad cache, and an AdMob interstitial that begins loading. Each of the three public methods
 * shows one network's ad.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Heyzap;
public class testheyzap : MonoBehaviour
{

    InterstitialAd interstitial;

    private string adUnitId = "Admob-Inter-ID";

    // Use this for initialization
    void Start()
    {

        HeyzapAds.Start("Heyzap-Pub-ID", HeyzapAds.FLAG_NO_OPTIONS);


        AdBuddizBinding.SetAndroidPublisherKey("AddBuddies-Pub-ID");
        AdBuddizBinding.CacheAds(); // Call this when the activity is loading

      
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);


    }

    public void ADBuddiesShow()
    {
        AdBuddizBinding.ShowAd();
    }

    public void HeyzapShow()
    {
        HeyzapAds.ShowMediationTestSuite();
    }
    /// <summary>
    /// Does nothing if the interstitial has not finished loading; nothing here starts a new load.
    /// </summary>
    public void AdmobInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
