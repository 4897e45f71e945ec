// Stand-in for the AdMob SDK types that src/ uses and does not hold. There is no ad network here:
// a load fails and nothing shows, unless a test's own call has supplied an ad. Shows and closes
// are reported like sounds.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize Banner = new AdSize (320, 50);
		public readonly int width;
		public readonly int height;
		public AdSize (int width, int height) { this.width = width; this.height = height; }
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class Reward : EventArgs {
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView {
		bool destroyed;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { }

		/// <summary>No ad network: the load fails, so Show has nothing to show.</summary>
		public void LoadAd (AdRequest request) { }

		public void Show () { }

		public void Destroy () {
			if (destroyed) return;
			destroyed = true;
			Runtime.Report ("ad closed: banner");
		}
	}

	public class InterstitialAd {
		static int suppliedAds;
		bool loaded;
		bool destroyed;

		public InterstitialAd (string adUnitId) { }

		/// <summary>For tests: the next load gets an ad.</summary>
		public static void SupplyAd () { suppliedAds++; }

		public void LoadAd (AdRequest request) {
			loaded = suppliedAds > 0;
			if (loaded) suppliedAds--;
		}

		public bool IsLoaded () { return loaded && !destroyed; }

		public void Show () {
			if (!IsLoaded ()) return;
			loaded = false;
			Runtime.Report ("ad shown: interstitial");
		}

		public void Destroy () {
			if (destroyed) return;
			destroyed = true;
			Runtime.Report ("ad closed: interstitial");
		}
	}

	public class RewardBasedVideoAd {
		static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd ();
		static readonly Queue<Reward> suppliedRewards = new Queue<Reward> ();
		Reward loadedReward;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public static RewardBasedVideoAd Instance { get { return instance; } }

		/// <summary>For tests: a later load, in the order supplied, gets a video that pays this reward.</summary>
		public static void SupplyAd (Reward reward) { suppliedRewards.Enqueue (reward); }

		public void LoadAd (AdRequest request, string adUnitId) {
			loadedReward = suppliedRewards.Count > 0 ? suppliedRewards.Dequeue () : null;
			if (loadedReward == null && OnAdFailedToLoad != null)
				OnAdFailedToLoad (this, new AdFailedToLoadEventArgs { Message = "No fill: no ad network" });
		}

		public bool IsLoaded () { return loadedReward != null; }

		public void Show () {
			Reward reward = loadedReward;
			if (reward == null) return;
			loadedReward = null;
			Runtime.Report ("ad shown: rewarded video");
			if (OnAdRewarded != null) OnAdRewarded (this, reward);
			Runtime.Report ("ad closed: rewarded video");
			if (OnAdClosed != null) OnAdClosed (this, EventArgs.Empty);
		}
	}
}
