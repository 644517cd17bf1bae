namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback interface for processing purchases made through the default in-app purchase flow.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Callback invoked when a successful purchase is completed.
        /// </summary>
        /// <param name="result">In-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether a purchase of the given product is valid.
        /// </summary>
        /// <value><c>true</c> if is valid purchase; otherwise, <c>false</c>.</value>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android's Google Play public key for IAP verification.
        /// </summary>
        /// <value>The Google Play public key.</value>
        string AndroidPublicKey { get; }
    }
}
