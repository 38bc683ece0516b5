namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The user did not specify their gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// The user identifies their gender as male.
        /// </summary>
        Male,

        /// <summary>
        /// The user identifies their gender as female.
        /// </summary>
        Female
    }
}
