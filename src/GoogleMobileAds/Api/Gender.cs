namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represent the user's gender supported by the Google Mobile Ads SDK.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gender male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Gender female.
        /// </summary>
        Female = 2
    }
}
