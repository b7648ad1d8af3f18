namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Thae resulting state of an in app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Explicit numbers; Failure is zero and therefore the default.
        /// </summary>
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3
    }
}
