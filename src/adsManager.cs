/*
 * Lazily created singleton, not a MonoBehaviour, holding one AdMob banner, interstitial and
 * rewarded video plus the AppLovin setup. initializeAllAds requests all of them; the show and hide
 * methods use the stored objects, so each needs its Request call to have run first.
 */
using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class adsManager  {

	private static adsManager instance;

	private BannerView banner;
	private InterstitialAd interstitial;
	private RewardBasedVideoAd rewardedVideoAd;

	private adsManager()
	{

	}

	public static adsManager Instance
	{
		get
		{
			if(instance == null )
			{
				instance = new adsManager();
			}
			return instance;
		}
	}

	 void Start () 
	{
	}

	void Update()
	{
		
	}
		
	public  void initializeAllAds()
	{
		RequestAdmob();
		RequestInterstitial();
		RequestRewardBasedVideo();
		initializeAppLovin();

	}
	public void RequestAdmob()
	{
		Debug.Log("admob is shwoing");
	    string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		// Requesting a banner creates a new top banner and shows it right after starting the load.
		banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder().Build();
		banner.LoadAd(request);
		banner.Show();

	}
	public void RequestInterstitial()
	{
		Debug.Log("admob interstitial is showing");
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		// Each call replaces the stored interstitial with a fresh one, so LevelSelection reloads
		// it on every visit.
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	private void RequestRewardBasedVideo()
	{
		string adUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";

		// The rewarded ad object is the library's shared RewardBasedVideoAd.Instance, not one
		// created here.
		rewardedVideoAd = RewardBasedVideoAd.Instance;
		AdRequest request = new AdRequest.Builder().Build();
		rewardedVideoAd.LoadAd(request,adUnitId);
	}

	public void visibleAdmob()
	{
		banner.Show();
	}

	public void hideAdmob()
	{
		banner.Hide();
	}

	public void showAdmobInterstitial()
	{
		interstitial.Show();
	}
	public void showRewardedVideoAd()
	{
		rewardedVideoAd.Show();
	}

	private void initializeAppLovin()
	{
		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
	}

	public void showAppLovin()
	{
		AppLovin.ShowInterstitial();
	}

}
