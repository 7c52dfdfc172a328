/*
 * A completed purchase with its product id; FinishPurchase concludes the transaction.
 */
namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseResult
	{
		string ProductId { get; }

		void FinishPurchase();
	}
}
