namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of native ads supported by the Google Mobile Ads SDK.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The native ad will be presented by the requesting application.
        /// </summary>
        CustomTemplate = 0
    } 
}
