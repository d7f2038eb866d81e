namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad with a custom template defined in the AdMob UI.
        /// </summary>
        CustomTemplate
    }
}
