/*
 * Checks SKUs, supplies an Android public key and takes completed purchase results.
 */
namespace GoogleMobileAds.Api
{
	public interface IDefaultInAppPurchaseProcessor
	{
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);

		string AndroidPublicKey { get; }
	}
}
