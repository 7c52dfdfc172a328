// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), not its code: no network and no ads;
// it records in the engine log what the game asks of it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string appId, bool testMode) {
			initialized = true;
			Engine.Record("Unity Ads initialized " + appId);
		}

		/// <summary>Ready once initialized.</summary>
		public static bool IsReady () {
			return initialized;
		}

		public static void Show () {
			Engine.Record("Unity Ads shown");
		}
	}
}
