/*
 * Contract for an in-app purchase offer that exposes its product ID and records how the purchase
 * ended, using the resolution values below.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }

    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
