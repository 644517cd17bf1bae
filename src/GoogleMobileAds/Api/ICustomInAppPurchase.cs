namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the resolution for a custom in-app purchase product.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Specifies that purchasing an item has failed.
        /// </summary>
        Failure,

        /// <summary>
        /// Specifies that an item has been purchased.
        /// </summary>
        Success,

        /// <summary>
        /// Specifies that purchasing an item was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Specifies that the purchase was made for an invalid item.
        /// </summary>
        InvalidProduct
    }

    /// <summary>
    /// Interface for making and validating a purchase of a custom in-app purchase product.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product to purchase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution status.
        /// </summary>
        /// <param name="resolution">Resolution of the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
