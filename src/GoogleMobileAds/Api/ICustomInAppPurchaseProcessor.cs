namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a controller for processing restored in app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor {

        /// <summary>
        /// Processes the restored in app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
