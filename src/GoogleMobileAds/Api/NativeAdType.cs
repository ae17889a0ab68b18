namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Kinds of native ads that can be requested.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The explicit 0 also makes this the enum's default.
        /// </summary>
        CustomTemplate = 0
    }
}
