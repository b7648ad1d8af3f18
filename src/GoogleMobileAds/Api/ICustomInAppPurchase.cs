using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an in app purchase restored from the Google Play Store.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The SKU or product id.
        /// </summary>
        String ProductId { get; }

        /// <summary>
        /// Records the resolution of the in app purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
