namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents banner positions supported by the Google Mobile Ads SDK.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The banner is centered at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// The banner is centered at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// The banner is positioned at the top left of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// The banner is positioned at the top right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// The banner is positioned at the bottom left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// The banner is positioned at the bottom right of the screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// The banner is centered both vertically and horizontally.
        /// </summary>
        Center = 6
    }
}
