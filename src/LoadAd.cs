/*
 * Loads a banner and an interstitial ad at start and publishes this instance in a static field for
 * other scripts. The banner stays hidden until showBanner; the interstitial shows through
 * loadInterstitial and is replaced through unloadInterstitial.
 */
using UnityEngine;

public class LoadAd: MonoBehaviour
{

	public GoogleMobileAds.Api.InterstitialAd interstitial;
	GoogleMobileAds.Api.BannerView bannerView;

	public bool requestBannerAd;
    public bool showInterstitialAd;

    /// <summary>
    /// Set in Awake; if several instances exist, the last one to wake holds it.
    /// </summary>
    public static LoadAd _scriptAccess;

    private void Awake()
    {
        _scriptAccess = this;
    }
    // Use this for initialization
    void Start () {
        RequestBanner();		
		RequestInterstitial ();

    }
	//request banner
	void RequestBanner(){
		string bannerID = "YOUR_BANNER_AD_UNIT_ID";
		bannerView = new GoogleMobileAds.Api.BannerView(bannerID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
        // Keeps the banner out of view until showBanner is called.
        hideBanner();
	}
	//request a interstitial
	void RequestInterstitial(){
		string interID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new GoogleMobileAds.Api.InterstitialAd (interID);
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);

	}

	public void loadInterstitial(){
		// Does nothing if the ad has not finished loading.
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		} 

	}

	public void unloadInterstitial(){
		interstitial.Destroy ();
		// Loads a fresh interstitial so a later loadInterstitial has one to show.
		RequestInterstitial ();
	}

	// The native ads outlive the scene; a reloaded scene requests its own.
	void OnDestroy(){
		bannerView.Destroy ();
		interstitial.Destroy ();
	}

	public void showBanner(){
		bannerView.Show ();
	}

	public void hideBanner(){
		bannerView.Hide ();
	}

	public void destroyInterstitial(){
		interstitial.Destroy ();
	}
}
