#if UNITY_ANDROID || UNITY_IPHONE
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for a custom purchase.
    /// Used to record the resolution status of a custom purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier for the specific IAP.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the product.
        /// </summary>
        /// <param name="resolution">Resolution of the action.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
#endif
