// Stand-in for the Heyzap ads SDK, not its code: no network and no ads; it records in the engine log
// what the game asks of it.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start (string publisherId, int options) {
			Engine.Record("Heyzap started " + publisherId);
		}
	}

	public static class HZInterstitialAd
	{
		public static void Show () {
			Engine.Record("Heyzap interstitial shown");
		}
	}
}
