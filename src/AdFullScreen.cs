using GoogleMobileAds.Api;
using UnityEngine;

using UnityEngine.SceneManagement;

/// <summary>
/// Requests a top banner and an interstitial once on Start; showing and destroying them are left to
/// UI calls, except that the banner is also destroyed with this object.
/// </summary>
public class AdFullScreen : MonoBehaviour {
	/// <summary>
	/// banner
	/// </summary>
	BannerView bannerView;


	/// <summary>
	/// fullads
	/// </summary>
	InterstitialAd interstitial;

	string adFullUnitId;



	// Use this for initialization
	void Start () {
		//advertisment show banner
		RequestBanner ();
		//display fullscreen
		RequestInterstitial ();

	}

	void RequestBanner()
	{
		//reference to admob banner
		//				https://developers.google.com/admob/unity/banner
		//				fill unit id advertisemtn banner
		string adBannerUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";	
		// Create a 320x50 banner at the top of the screen.
		bannerView = new BannerView (adBannerUnitId, AdSize.Banner, AdPosition.Top);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();

		// Load the banner with the request.
		bannerView.LoadAd (request);

		bannerView.Show ();

	}

	public void CloseBanner()
	{
		bannerView.Destroy ();
	}

	// A scene left without CloseBanner still closes its banner, so banners do not pile up.
	void OnDestroy ()
	{
		bannerView.Destroy ();
	}

	public void RequestInterstitial()
	{
		adFullUnitId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
		interstitial = new InterstitialAd (adFullUnitId);
		//Create new Ad Request
		AdRequest request = new AdRequest.Builder().Build();
		//Ad request after result
		interstitial.LoadAd (request);
	}

	public void ClickToShowFullAds()
	{
		interstitial.Show ();
	}

	public void CloseAdsFull()
	{
		// After Destroy the interstitial cannot be reused, so RequestInterstitial must run again
		// before ClickToShowFullAds.
		interstitial.Destroy ();
	}



	// Update is called once per frame
	void Update () {
		
	}
}
