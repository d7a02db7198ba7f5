// Stand-in for the Google Mobile Ads SDK, an ad service that can't be had here. A load succeeds at
// once, and each ad that appears or hides prints one line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		private readonly string adUnitId;
		private bool loaded, shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		/// <summary>
		/// Marks the banner loaded at once and ignores the request, where the SDK fetches the ad
		/// over the network and reports success or failure later.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public void Show()
		{
			if(loaded && !shown)
			{
				shown = true;
				Debug.Log("Banner shown: " + adUnitId);
			}
		}

		public void Hide()
		{
			if(shown)
			{
				shown = false;
				Debug.Log("Banner hidden: " + adUnitId);
			}
		}
	}

	public class InterstitialAd
	{
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public void Show()
		{
			if(loaded)
			{
				Debug.Log("Interstitial shown: " + adUnitId);
			}
		}
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		private string adUnitId;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void Show()
		{
			if(adUnitId != null)
			{
				Debug.Log("Rewarded video shown: " + adUnitId);
			}
		}
	}
}
