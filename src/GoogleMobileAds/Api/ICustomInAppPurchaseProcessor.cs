/*
 * Callback contract that receives an ICustomInAppPurchase to handle and resolve.
 */
namespace GoogleMobileAds.Api
{
	public interface ICustomInAppPurchaseProcessor
	{
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}
}
