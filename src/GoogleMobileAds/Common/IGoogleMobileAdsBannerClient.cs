namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// A callback interface to show and hide banner ads.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner ad view in Java.
        /// </summary>
        /// <param name="adUnitId">Ad UnitId of the banner ad.</param>
        /// <param name="adSize">Size of the banner ad.</param>
        /// <param name="position">Initial position of the banner ad.</param>
        void CreateBannerView(
            string adUnitId,
            AdSize adSize,
            AdPosition position);

        /// <summary>
        /// Loads a banner ad.
        /// </summary>
        /// <param name="request">Ad request object in Java.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Toggles the visibility of the banner ad view on screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Toggles the visibility of the banner ad view off screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner ad.
        /// </summary>
        void DestroyBannerView();
    }
}
