#if UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS)
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A class containing information associated with InAppPurchase result.
    /// An object of this type is passed back to the
    /// IDefaultInAppPurchaseProcessor object's
    /// ProcessCompletedInAppPurchase callback.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier.
        /// If available, GooglePlayGames plugin will set this with the
        /// proper product identifier of the purchased item when it has
        /// been consumed and removed from the inventory.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase.
        /// Must be called in order to complete a transaction.
        /// </summary>
        void FinishPurchase();
    }
}
#endif // UNITY_ANDROID
