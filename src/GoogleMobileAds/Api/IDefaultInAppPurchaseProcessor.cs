#if UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS)

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Provides the plugin with the ability to retrieve metadata and process
    /// completed purchases for the default set of in-app purchase manager provider.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an InAppPurchase was successfully processed.
        /// </summary>
        /// <param name="result">result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether this instance is valid purchase for the specific sku.
        /// </summary>
        /// <returns>The valid purchase.</returns>
        /// <param name="sku">Sku.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}

#endif  // UNITY_ANDROID
