namespace GoogleMobileAds.Api
{
    using System.Linq;
    using GoogleMobileAds.Common;

    /// <summary>
    /// Interface for implementing the in-app purchase logic.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Gets the Base64 public key from the application's Android Market account.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Called when the in-app purchase finished.
        /// </summary>
        /// <param name="result">In-app purchase result.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the in-app purchase represented by the specified SKU should be
        /// honored.
        /// </summary>
        /// <returns>Whether the in-app purchase should be honored or not.</returns>
        /// <param name="sku">The SKU which uniquely identifies the in app purchase to the app.
        /// </param>
        bool IsValidPurchase(string sku);
    }
}
