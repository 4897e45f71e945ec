using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// Drives Unity Ads and AdMob. Rewards are written into GameManagerPreLevel, and notices are raised
/// by setting the show flags, which Update mirrors onto the texts.
/// </summary>
public class AdsControl : MonoBehaviour {

	/// <summary>
	/// unity ads video
	/// </summary>
	string gameId = "YOUR_UNITY_ADS_GAME_ID";
	public string placementId = "rewardedVideo";

	/// <summary>
	/// admob
	/// </summary>
	BannerView bannerView;


	/// <summary>
	/// fullads
	/// </summary>
	InterstitialAd interstitial;

	string adFullUnitId;

	/// <summary>
	/// video admob
	/// </summary>
	 RewardBasedVideoAd rewardBasedVideo;

	/// <summary>
	/// reference to scrip gamamangerpre
	/// </summary> 
	GameManagerPreLevel gameManagerPreLevel;

	/// <summary>
	/// text no video available
	/// </summary>
	public Text textNoVideo;

	/// <summary>
	/// text no internet
	/// </summary>
	public Text textNoInternet;

	/// <summary>
	/// text get gold successful
	/// </summary>
	public Text textGetGoldOK;

	//hide text after 5 seconds
	float timeHideText;


	/// <summary>
	/// show text if no video aveilable
	/// </summary>
	bool showTextNoVideo;

	/// <summary>
	/// show text no internet
	/// </summary>
	bool showTextNoInternet;

	/// <summary>
	/// show text get gold
	/// </summary>
	bool showTextGetGoldOK;

	// Use this for initialization
	void Start () {
		//khoi tao unity ads 
		if (Advertisement.isSupported) {
			// The second argument is test mode, off here. Initialization is skipped on unsupported
			// platforms.
			Advertisement.Initialize (gameId, false);
		}

		//advertisment show banner
		RequestBanner ();
		//display fullscreen
		RequestInterstitial ();

		//Adads video
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		//Add Event for rewardBasedVideo
		rewardBasedVideo.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		// The reward handler grants gold. The close handler starts the next load.
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
		//request
		RequestRewardedVideo();


		// GameManagerPreLevel must sit on this same GameObject, since every reward handler writes
		// to it.
		gameManagerPreLevel = gameObject.GetComponent<GameManagerPreLevel> ();

		textNoVideo.gameObject.SetActive (false);
		textNoInternet.gameObject.SetActive (false);
		textGetGoldOK.gameObject.SetActive (false);
		//set false for boolean
		showTextNoVideo = false;
		showTextNoInternet = false;
		showTextGetGoldOK = false;



		timeHideText = Time.time;

	}

	/// <summary>
	/// The flags are copied to the texts every frame, so a direct SetActive elsewhere is
	/// overwritten on the next frame.
	/// </summary>
	private void Update()
	{
		if (showTextNoInternet) {
			textNoInternet.gameObject.SetActive (true);
		} else {
			textNoInternet.gameObject.SetActive (false);
		}
		if (showTextNoVideo) {
			textNoVideo.gameObject.SetActive (true);
		} else {
			textNoVideo.gameObject.SetActive (false);
		}
		if (showTextGetGoldOK) {
			textGetGoldOK.gameObject.SetActive (true);
		} else {
			textGetGoldOK.gameObject.SetActive (false);
		}



		// The timer restarts while no notice shows, so a notice shows for 5 seconds from its frame.
		if (!showTextNoInternet && !showTextNoVideo && !showTextGetGoldOK) {
			timeHideText = Time.time;
		}
		//hide text after 5 seconds
		if ((Time.time - timeHideText) > 5f) {
			//invoke hide
			if (showTextNoInternet) {
				showTextNoInternet = false;
			}

			if (showTextNoVideo) {
				showTextNoVideo = false;
			}

			if (showTextGetGoldOK) {
				showTextGetGoldOK = false;
			}

			// One shared timer: notices raised while one shows hide together with it.
			timeHideText = Time.time;
		}



	}

	//unity ads

	/// <summary>
	/// use to show quangcao
	/// </summary>
	public void ShowAdsUnity()
	{
		// With no placement id the default placement is shown, and no result callback runs.
		Advertisement.Show ();
	}

	/// <summary>
	/// show quangcao video
	/// </summary>
	public void ShowAdVideoUnity()
	{
		ShowOptions option = new ShowOptions ();
		// The callback alone decides the reward.
		option.resultCallback = HandleShowResult;

		Advertisement.Show (placementId, option);
	}

	/// <summary>
	/// handle after show unity 
	/// </summary>
	/// <param name="result">Result.</param>
	public void HandleShowResult(ShowResult result)
	{
		if (result == ShowResult.Finished) {
			Debug.Log ("Video completed - Offer a reward to the player");
			//add dia
			gameManagerPreLevel.numberGiftUnity = 10f;
			// Only a finished view sets the gift: a fixed 10 of type "gold".
			gameManagerPreLevel.typeGift = "gold";
		}
		else if (result == ShowResult.Skipped) {
			Debug.LogWarning ("Video was skipped - Do NOT reward the player");
		}else if (result == ShowResult.Failed) {
			Debug.LogError ("Video failed to show");
			//set textview no video
			showTextNoVideo = true;
		}
	}

	public void VideoUnityClick()
	{
		//play sound
		SoundManager.GetInstance().StartMusic(Sounds.COIN);
		//check internet
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			// Only raises the notice; the show is still attempted, and a failure reaches
			// HandleShowResult.
			showTextNoInternet = true;
		}
		ShowAdVideoUnity ();
	}

	/// <summary>
	/// show ad video
	/// </summary>
	public void VideoAdmobClick()
	{
		//play sound 
		SoundManager.GetInstance().StartMusic(Sounds.COIN);
		//check internet
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			showTextNoInternet = true;
		}

		// When nothing is loaded the click shows nothing, but the request below still starts a new
		// load.
		if (rewardBasedVideo.IsLoaded()) {
			rewardBasedVideo.Show ();
		}
		//after reload admob
		RequestRewardedVideo();
	}

	public void FullAdsClick()
	{
		//play sound 
		SoundManager.GetInstance().StartMusic(Sounds.COIN);
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			// A shown interstitial cannot be shown again, so the next one is requested.
			RequestInterstitial ();
		}		
	}


	/// <summary>
	/// full ad if not collect gold
	/// </summary>
	public void FullAdsClickBonusGold()
	{

		// The flag below is set whether or not the ad was loaded.
		if (interstitial.IsLoaded()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
		//set bool displayed fullads
		gameManagerPreLevel.displayedFullAds = true;
	}

	public void BannerAdsClick()
	{
	}


	/// <summary>
	/// banner admob
	/// </summary>
	void RequestBanner()
	{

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

	/// <summary>
	/// The video ad is one object for the whole app, so this scene's handlers are taken off it, and
	/// the banner is closed if nothing closed it before.
	/// </summary>
	void OnDestroy ()
	{
		rewardBasedVideo.OnAdFailedToLoad -= HandleOnAdFailedToLoad;
		rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
		bannerView.Destroy ();
	}

	/// <summary>
	/// full screen admob
	/// </summary>
	void RequestInterstitial()
	{
		adFullUnitId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
		interstitial = new InterstitialAd (adFullUnitId);
		//Create new Ad Request
		AdRequest request = new AdRequest.Builder().Build();
		//Ad request after result
		interstitial.LoadAd (request);
	}

	public void CloseFullAds()
	{
		interstitial.Destroy ();
	}

	/// <summary>
	/// video admob
	/// </summary>
	void RequestRewardedVideo()
	{
		string adVideoUnitId = "YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID";

		AdRequest request = new AdRequest.Builder().Build();

		// Load the rewarded video ad with the request.
		rewardBasedVideo.LoadAd(request, adVideoUnitId);
	}
	/// <summary>
	/// referent admob https://developers.google.com/admob/unity/rewarded-video
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		string type = args.Type;
		double amount = args.Amount;
		print("OK, you get more Gold! " + amount.ToString() + " " + type);

		//add gold and show 
		gameManagerPreLevel.numberGiftAdmob = amount;
		// Amount and type come from the AdMob reward for the unit, not a fixed value as on the
		// Unity path.
		gameManagerPreLevel.typeGift = type;

		showTextGetGoldOK = true;
	}

	/// <summary>
	/// truong hop ko load duoc video
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		//chuyen visible
		showTextNoVideo = true;
	}
	/// <summary>
	/// if click close, reload request
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		RequestRewardedVideo();

		// A video was just shown, so the "no video" notice is hidden.
		showTextNoVideo = false;
	}
}
