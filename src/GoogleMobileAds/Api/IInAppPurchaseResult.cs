namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback interface allowing a developer to control when an in-game purchase
    /// is recorded after being notified of the purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the item identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase.
        /// </summary>
        void FinishPurchase();
    }
}
