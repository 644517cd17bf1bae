namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback interface for processing validated purchases.
    /// </summary>
    /// <seealso cref="GoogleMobileAds.Api.ICustomInAppPurchase"/>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Will be called when a purchase is made.
        /// </summary>
        /// <param name="purchase">The purchase to process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
