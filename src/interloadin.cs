/*
 * Shows an AdMob interstitial as soon as it finishes loading, then loads the next scene in build
 * order after eight seconds, whether or not the ad appeared.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class interloadin : MonoBehaviour {

    public float timer;
    public bool once;
    public InterstitialAd inter;
	// Use this for initialization
	void Start () {
        // The countdown uses Time.deltaTime, so the time scale must be 1 for it to advance if an
        // earlier scene paused or slowed time.
        Time.timeScale = 1;
        inter = new InterstitialAd("ADMOB-INTERSTITIAL-UNIT-ID");
        inter.LoadAd(new AdRequest.Builder().Build());

        timer = 8f;
        once = true;

	}
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        
        if (once && inter.IsLoaded())
        {
            inter.Show();
            once=false;
        }
        // For example, from scene index 2 this loads index 3.
        if (timer <= 0)
            Application.LoadLevel(Application.loadedLevel + 1);
	}
}
