namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a controller for applications using the default in app purchase listener model.
    /// </summary>
    /// <seealso href="https://developer.android.com/google/play/billing/billing_library_overview.html#iap2"/>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// The public key from the application's profile in the Google Play Developer Console.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Processes the recorded in app purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the sku represents a managed in app purchase that hasn't already been processed.
        /// </summary>
        bool IsValidPurchase(string sku);
    }
}
