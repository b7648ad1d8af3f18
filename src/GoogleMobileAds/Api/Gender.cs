namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Values follow declaration order; Unknown is zero and the default.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
