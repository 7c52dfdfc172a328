/*
 * A purchase passed to ICustomInAppPurchaseProcessor, which exposes its product id and records its
 * outcome.
 */
namespace GoogleMobileAds.Api
{
	public interface ICustomInAppPurchase
	{
		string ProductId { get; }

		void RecordResolution(PurchaseResolutionType resolution);
	}
}
