namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Position types used when creating a banner.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positioned at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positioned at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positioned at the top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positioned at the top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positioned at the bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positioned at the bottom right corner of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Positioned at the center of the screen.
        /// </summary>
        Center,
  }
}
