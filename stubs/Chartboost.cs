// Stand-in for the Chartboost ads SDK, not its code: no network and no ads; it records in the engine
// log what the game asks of it.
using UnityEngine;

namespace ChartboostSDK
{
	/// <summary>A named place in the game where an ad may show.</summary>
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

		readonly string name;

		CBLocation (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public static class Chartboost
	{
		public static void showInterstitial (CBLocation location) {
			Engine.Record("Chartboost interstitial at " + location);
		}
	}
}
