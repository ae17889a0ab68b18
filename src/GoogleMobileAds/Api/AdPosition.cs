namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions you can set for a banner view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Declaration order sets the values, Top 0 through BottomRight 5; reordering changes them.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
