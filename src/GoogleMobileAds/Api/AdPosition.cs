namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the position of an ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The view will be positioned at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// The view will be positioned at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// The view will be positioned at the top-left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// The view will be positioned at the top-right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// The view will be positioned at the bottom-left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// The view will be positioned at the bottom-right of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// The view will be positioned in the ceter of the screen.
        /// </summary>
        Center,
    }
}
