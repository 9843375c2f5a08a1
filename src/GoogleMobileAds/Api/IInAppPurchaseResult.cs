namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Represents the result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the identifier of the product purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the in-app purchase. This method must be called only once per purchase. Any
        /// subsequent calls will be no-op.
        /// </summary>
        void FinishPurchase();
    }
}
