namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the supported native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, so it is zero and the default.
        /// </summary>
        CustomTemplate,
    }
}
