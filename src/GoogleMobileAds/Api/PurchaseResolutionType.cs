/*
 * Outcomes for RecordResolution; Failure is 0, so it is the default value.
 */
namespace GoogleMobileAds.Api
{
	public enum PurchaseResolutionType
	{
		Failure = 0,
		Success = 1,
		Cancelled = 2,
		InvalidProduct = 3
	}
}
