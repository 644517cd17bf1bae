namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Represents the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Represents the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Represents the top left portion of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Represents the top right portion of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Represents the bottom left part of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Represents the bottom right part of the screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Represents the center portion of the screen.
        /// </summary>
        Center = 6,
    }
}
