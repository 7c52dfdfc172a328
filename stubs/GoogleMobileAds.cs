// Stand-in for the Google Mobile Ads (AdMob) SDK, not its code: no network and no ads; a load
// succeeds at once, and what the game asks of it is recorded in the engine log.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public readonly int width, height;

		public AdSize (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () {
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize adSize;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		/// <summary>A loaded banner shows at its position.</summary>
		public void LoadAd (AdRequest request) {
			Engine.Record("AdMob banner " + adUnitId + " " + adSize.width + "x" + adSize.height + " shown at " + position);
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			Engine.Record("AdMob interstitial " + adUnitId + " loaded");
		}

		public bool IsLoaded () {
			return loaded;
		}

		/// <summary>An interstitial shows once; another needs a new load.</summary>
		public void Show () {
			if (!loaded)
				return;
			loaded = false;
			Engine.Record("AdMob interstitial " + adUnitId + " shown");
		}
	}
}
