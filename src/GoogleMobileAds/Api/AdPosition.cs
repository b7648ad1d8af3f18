namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Explicit numbers pin each value, so reordering members changes nothing.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6,
    }
}
