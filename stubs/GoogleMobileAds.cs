// Stand-in for the Google Mobile Ads plugin. There is no ad network here: nothing is shown, and
// each ad only keeps its state (banner shown or hidden, interstitial loaded, shown or destroyed).
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		public readonly string adUnitId;
		public bool isLoaded, isShown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { isLoaded = true; }
		public void Show() { isShown = true; }
		public void Hide() { isShown = false; }
		public void Destroy() { isLoaded = isShown = false; }
	}

	public class InterstitialAd
	{
		public readonly string adUnitId;
		public bool isLoaded, isShown, isDestroyed;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { isLoaded = !isDestroyed; }
		public bool IsLoaded() { return isLoaded && !isDestroyed; }

		public void Show()
		{
			isShown = true;
			UnityEngine.Debug.Log("Interstitial shown (no ad network here)");
		}

		public void Destroy()
		{
			isDestroyed = true;
			isLoaded = false;
		}
	}
}
