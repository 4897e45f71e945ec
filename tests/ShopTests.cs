/*
 * Checks the pre-level shop, where gold spent on upgrades stays pending until Next saves it, and
 * where reward videos and full-screen ads are shown and can add gold. Each test starts a shop
 * scene such as PreLevel1-2, usually with the Saved preferences, clicks buttons through Do and
 * reads the stat labels, PlayerPrefs and the Log. The world number in the scene name sets the
 * energy step and the video bonus, so the theories vary it.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Tests.Play;

namespace Tests {
	public class ShopTests {
		/// <summary>
		/// Shared save: 1000 gold and 500 energy, plus a bullet reload of 0.8234 that the label
		/// rounds to 0.82 and a rocket reload of 12.0 that it shows as 12.
		/// </summary>
		static readonly string[] Saved = { "numberGoldCurrent2=1000", "numberEnergy=500", "numbertimeLoadBullet3=0.8234",
			"numberDamageBullet=50", "numbertimeLoadRocket=12.0", "numberDamageRocket=150" };

		static string[] Labels () {
			return new[] { Text ("Gold"), Text ("Energy"), Text ("SpeedBullet"), Text ("DamageBullet"), Text ("SpeedRocket"), Text ("DamageRocket") };
		}

		[Fact]
		public void TheLabelsShowTheSavedStats () {
			Start ("PreLevel1-2", Saved);
			Assert.Equal (new[] { "1000", "500", "0.82", "50", "12", "150" }, Labels ());
		}

		[Fact]
		public void UpgradesChargeThePendingGoldAndStepTheirStat () {
			Start ("PreLevel1-2", Saved);
			Do ("click AddEnergy", "click AddSpeedBullet");
			// Energy costs 300 and bullet speed 400, so the label falls from 1000 to 300 while the
			// saved gold stays 1000.
			Assert.Equal (new[] { "300", "550", "0.74", "50", "12", "150" }, Labels ());
			Assert.Equal (2, Heard ("COIN"));
			Assert.Equal (1000, PlayerPrefs.GetInt ("numberGoldCurrent2"));
			// With 300 left the damage upgrade is refused: a warning plays and the label stays at
			// 50.
			Do ("click UpgradeDamageBullet");
			Assert.Equal (1, Heard ("WARNING"));
			Assert.Equal ("50", Text ("DamageBullet"));
			Start ("PreLevel1-2", "numberGoldCurrent2=2000", "numbertimeLoadRocket=6.2", "numberDamageRocket=480");
			Do ("click AddSpeedRocket", "click UpgradeDamageRocket", "click AddSpeedRocket", "click UpgradeDamageRocket");
			// The end values show one step each, 6.2 to 5.8 and 480 to 530, for 900 of the 2000
			// gold; the other two clicks only warn.
			Assert.Equal (new[] { "1100", "5.8", "530" }, new[] { Text ("Gold"), Text ("SpeedRocket"), Text ("DamageRocket") });
			Assert.Equal (2, Heard ("WARNING"));
		}

		[Theory]
		[InlineData ("PreLevel1-3", 990, "1040", true)]
		[InlineData ("PreLevel2-2", 500, "560", false)]
		[InlineData ("PreLevel8-4", 500, "585", false)]
		[InlineData ("PreLevel10-5", 1950, "2040", true)]
		public void EnergyStepsByWorldUpToItsCap (string shop, int energy, string after, bool capped) {
			// The first click adds 50 in world 1, 60 in world 2, 85 in world 8 and 90 in world 10;
			// in the capped rows the second click leaves the label unchanged and warns once.
			Start (shop, "numberGoldCurrent2=5000", "numberEnergy=" + energy);
			Do ("click AddEnergy");
			Assert.Equal (after, Text ("Energy"));
			Do ("click AddEnergy");
			Assert.Equal (capped, Text ("Energy") == after);
			Assert.Equal (capped ? 1 : 0, Heard ("WARNING"));
		}

		[Fact]
		public void ResetPutsBackTheSavedValuesButKeepsAPaidBonus () {
			Start ("PreLevel1-2", Saved);
			Do ("click AddEnergy", "click AddEnergy", "click Reset");
			Assert.Equal (new[] { "1000", "500", "0.82", "50", "12", "150" }, Labels ());
			Do ("click AddEnergy", "click BonusGold");
			// 1000 plus the 500 bonus minus 300 for energy shows 1200, while the saved gold of
			// 1500 already holds the bonus, so Reset goes back to 1500 and not to 1000.
			Assert.Equal ("1200", Text ("Gold"));
			Assert.Equal (1500, PlayerPrefs.GetInt ("numberGoldCurrent2"));
			Do ("click Reset");
			Assert.Equal ("1500", Text ("Gold"));
			Assert.Equal ("500", Text ("Energy"));
		}

		[Fact]
		public void NextSavesThePendingValuesAndStartsTheStage () {
			Start ("PreLevel3-4", Saved);
			Do ("click AddEnergy", "click Next");
			Assert.Equal ("Level3-4", Application.loadedLevelName);
			Assert.Contains ("ad closed: banner", Log);
			Assert.Contains ("ad closed: interstitial", Log);
			// Next writes the pending 700 gold and 570 energy, and the level starts with 570
			// lives.
			Assert.Equal (700, PlayerPrefs.GetInt ("numberGoldCurrent2"));
			Assert.Equal (570, PlayerPrefs.GetInt ("numberEnergy"));
			Assert.Equal ("570", Text ("Lives"));
		}

		[Fact]
		public void WithoutAnAdTheVideosShowTheNoticesForFiveSeconds () {
			Start ("PreLevel1-2", Saved);
			Do ("click VideoUnity");
			Assert.NotNull (Text ("NoInternet"));
			Assert.NotNull (Text ("NoVideo"));
			Do ("wait 5.1");
			Assert.Null (Text ("NoInternet"));
			Assert.Null (Text ("NoVideo"));
			Do ("click VideoAdmob");
			Assert.NotNull (Text ("NoVideo"));
			Assert.Equal ("1000", Text ("Gold"));
			Assert.True (Pressable ("VideoUnity") && Pressable ("VideoAdmob"));
		}

		[Fact]
		public void AFinishedVideoPaysTheWorldsBonusOnceAndHidesItsButton () {
			Start ("PreLevel4-3", Saved);
			Advertisement.SetNextResult (ShowResult.Finished);
			Do ("click VideoUnity", "wait 1");
			// In world 4 the finished video lifts 1000 to 5000 and saves it at once, and BonusGold
			// then adds 1000 more.
			Assert.Equal ("5000", Text ("Gold"));
			Assert.Equal (5000, PlayerPrefs.GetInt ("numberGoldCurrent2"));
			Assert.False (Pressable ("VideoUnity"));
			Do ("click BonusGold", "wait 1");
			Assert.Equal ("6000", Text ("Gold"));
			Assert.False (Pressable ("BonusGold"));
		}

		[Theory]
		[InlineData (10, "2500")]
		[InlineData (5, "1000")]
		public void AnAdMobRewardOfTenPaysTheVideoBonus (double amount, string gold) {
			// The first load, and the two reloads after the video is shown.
			for (int i = 0; i < 3; i++) RewardBasedVideoAd.SupplyAd (new Reward { Type = "gold", Amount = amount });
			Start ("PreLevel1-2", Saved);
			Do ("click VideoAdmob", "wait 1");
			Assert.Contains ("ad shown: rewarded video", Log);
			Assert.Equal (gold, Text ("Gold"));
			// Only an amount of 10 pays, adding 1500 and hiding the button; an amount of 5 leaves
			// 1000 gold and keeps the button up.
			Assert.Equal (amount != 10, Pressable ("VideoAdmob"));
			Assert.Null (Text ("NoVideo"));
		}

		[Fact]
		public void AShopLeftBehindNoLongerAnswersTheVideoAd () {
			Start ("PreLevel1-2", Saved);
			Do ("click Next");
			Manager.countConditionPassForLevel = 1;
			for (int i = 0; i < 3; i++) RewardBasedVideoAd.SupplyAd (new Reward { Type = "gold", Amount = 10 });
			Do ("wait 1", "click ImgPass", "click VideoAdmob");
			Assert.Equal ("PreLevel1-3", Application.loadedLevelName);
			// The shop that Next left behind no longer reacts, so the one video reward is logged
			// once, by the new PreLevel1-3 shop.
			Assert.Single (Log, l => l.StartsWith ("log: OK, you get more Gold!"));
		}

		[Fact]
		public void TheFullScreenAdShowsAgainOnTheNextTap () {
			for (int i = 0; i < 3; i++) InterstitialAd.SupplyAd ();
			Start ("PreLevel1-2", Saved);
			Do ("click FullAds", "click FullAds");
			Assert.Equal (2, Log.Count (l => l == "ad shown: interstitial"));
		}
	}
}
