#if UNITY_ANDROID || UNITY_IPHONE
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Processes custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Handles an in-app purchase started by the user.
        /// </summary>
        /// <param name="purchase">The purchase to process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
#endif
