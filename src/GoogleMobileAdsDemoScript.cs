using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// AdMob glue on the object named "Admob": a banner at the bottom of the menus and an interstitial
/// that the level buttons and the pause show.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public string bannerAdUnitId = "YOUR_ADMOB_BANNER_ID";
	public string interstitialAdUnitId = "YOUR_ADMOB_INTERSTITIAL_ID";
	private BannerView bannerView;
	private InterstitialAd interstitial;

	public void RequestBanner () {
		bannerView = new BannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	public void RequestInterstitial () {
		interstitial = new InterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void ShowInterstitial () {
		if (interstitial != null && interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			Debug.Log("Interstitial is not ready yet.");
		}
	}
}
