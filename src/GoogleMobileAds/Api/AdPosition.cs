namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position of an object on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the object at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positions the object at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the object at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the object at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the object at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the object at the bottom right of the screen.
        /// </summary>
        BottomRight
    }
}
