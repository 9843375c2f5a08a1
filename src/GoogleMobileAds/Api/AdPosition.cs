namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values that represent the position of a banner ad on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Horizontally centered on the screen, and vertically on the top edge of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Horizontally centered on the screen, and vertically on the bottom edge of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Horizontally on the left edge of the screen, vertically on the top edge of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Horizontally on the right edge of the screen, vertically on the top edge of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Horizontally on the left edge of the screen, vertically on the bottom edge of the
        /// screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Horizontally on the right edge of the screen, vertically on the bottom edge of the
        /// screen.
        /// </summary>
        BottomRight
    }
}
