using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Result passed to ProcessCompletedInAppPurchase; FinishPurchase acknowledges it within the
    /// stated window.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The SKU or product id for the product.
        /// </summary>
        String ProductId { get; }

        /// <summary>
        /// Acknowledges an in app purchase. This must be done within 3 days of purchasing
        /// an in app product or the item will be refunded.
        /// </summary>
        void FinishPurchase();
    }
}
