/*
 * Drives the menu scenes through the Play helpers: each test starts a scene, sometimes with saved
 * preferences, feeds clicks, keys and waits through Do, and then checks the loaded scene,
 * PlayerPrefs, which buttons are pressable, the sounds heard and the shared Log. Log keeps events
 * in order, so several tests compare exact sequences, for instance to pin down that ads close
 * before the button sound plays and the scene loads.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests {
	public class MenuTests {
		[Fact]
		public void QuitDialogOpensWithWarningClosesOnNoAndQuitsOnYes () {
			Start ("MainMenu");
			// Yes only becomes pressable once Exit opens the dialog; No closes it again, and
			// Escape opens it again.
			Assert.False (Pressable ("Yes"));
			Do ("click Exit");
			Assert.Equal (1, Heard ("WARNING"));
			Assert.True (Pressable ("Yes"));
			Do ("click No");
			Assert.False (Pressable ("Yes"));
			Do ("key Escape");
			Assert.True (Pressable ("No"));
			Do ("click Yes");
			Assert.Contains ("quit", Log);
			Assert.True (Runtime.QuitRequested);
		}

		[Fact]
		public void MainMenuMuteIsSavedAndShownAtTheNextStart () {
			Start ("MainMenu");
			// Info is clicked while the audio is paused, so its button sound is not heard and the
			// count stays 0.
			Do ("click Volume", "click Info");
			Assert.True (AudioListener.pause);
			Assert.Equal (1, PlayerPrefs.GetInt ("musicPlay"));
			Assert.Equal (0, Heard ("BUTTON"));
			Do ("click Back");
			// Coming back to MainMenu reads musicPlay=1 again, so the cancel icon shows in place
			// of Volume.
			Assert.True (Pressable ("VolumeCancel"));
			Assert.False (Pressable ("Volume"));
			Do ("click VolumeCancel");
			Assert.False (AudioListener.pause);
			Assert.Equal (0, PlayerPrefs.GetInt ("musicPlay"));
			Assert.True (Pressable ("Volume"));
		}

		[Fact]
		public void ScreensLeadToEachOtherWithTheButtonSound () {
			Start ("MainMenu");
			foreach (string page in new[] { "Info", "Guide", "Index" }) {
				Do ("click " + page);
				Assert.Equal (page, Application.loadedLevelName);
				Do ("click Back");
				Assert.Equal ("MainMenu", Application.loadedLevelName);
			}
			// Each of the three pages is entered and left with a button click, which makes 6
			// sounds.
			Assert.Equal (6, Heard ("BUTTON"));
			Do ("click Play");
			Assert.Equal ("LevelMenu", Application.loadedLevelName);
			Do ("click Level1", "click Back");
			Assert.Equal ("LevelMenu", Application.loadedLevelName);
			Log.Clear ();
			Do ("click Back");
			Assert.Equal ("MainMenu", Application.loadedLevelName);
			// Leaving LevelMenu closes the banner before the sound plays and the scene loads.
			Assert.Equal (new[] { "ad closed: banner", "sound: BUTTON", "scene: MainMenu" }, Log);
		}

		[Theory]
		[InlineData ("Info", "MainMenu")]
		[InlineData ("LevelMenu", "MainMenu")]
		[InlineData ("Guide", "Guide")]
		public void BackKeyGoesToTheFirstSceneFromInfoAndLevelMenuOnly (string scene, string after) {
			Start (scene);
			Do ("key Escape");
			Assert.Equal (after, Application.loadedLevelName);
		}

		[Fact]
		public void LinksOpenTheirAddresses () {
			Start ("MainMenu");
			Do ("click Rate", "click RateFanPage", "click Facebook", "click FanPage", "click OtherApps");
			Assert.Equal (5, Log.FindAll (l => l.StartsWith ("url: ")).Count);
			Assert.StartsWith ("url: market://details?id=", Log [0]);
			Assert.Equal ("url: https://www.facebook.com/ExampleGameStudio", Log [1]);
			Assert.Equal ("url: https://play.google.com/store/apps/details?id=com.example.towerdefence", Log [4]);
		}

		[Fact]
		public void ShareStartsAChooserWithTheSendIntent () {
			Start ("MainMenu");
			Do ("click Share");
			string started = Log.Find (l => l.StartsWith ("activity started: "));
			Assert.StartsWith ("activity started: chooser \"Share Via\" for intent action=android.content.Intent.ACTION_SEND type=text/plain", started);
			Assert.Contains ("extra android.content.Intent.EXTRA_SUBJECT=\"New Game", started);
			Assert.Contains ("extra android.content.Intent.EXTRA_TEXT=\"Link: https://play.google.com/", started);
		}

		[Fact]
		public void LevelSelectOpensOnlyUnlockedLevelsAfterTheInterstitial () {
			InterstitialAd.SupplyAd ();
			Start ("LevelMenu", "keyLevelGame=3");
			// With keyLevelGame=3 the locks up to level 3 are gone and level 4 stays locked, so
			// clicking it neither loads a scene nor logs anything.
			Assert.Equal (0, Play.Count ("lock2") + Play.Count ("lock3"));
			Assert.Equal (1, Play.Count ("lock4"));
			Do ("click Level4");
			Assert.Equal ("LevelMenu", Application.loadedLevelName);
			Assert.Empty (Log);
			Do ("click Level3");
			Assert.Equal (new[] { "sound: WARNING", "ad shown: interstitial", "ad closed: banner", "scene: Level3Intro" }, Log);
		}

		[Theory]
		[InlineData (null, 10)]
		[InlineData ("keyLevelGame=11", 0)]
		[InlineData ("keyLevelGame=12", 10)]
		public void SavedProgressRemovesLocksTwoToN (string progress, int locksLeft) {
			// Locks 2 to 11 are counted: no save leaves all ten, 11 removes all ten, and 12 leaves
			// all ten, as with no save at all.
			Start ("LevelMenu", progress == null ? new string[0] : new[] { progress });
			int locks = 0;
			for (int k = 2; k <= 11; k++) locks += Play.Count ("lock" + k);
			Assert.Equal (locksLeft, locks);
		}

		[Fact]
		public void IntroOkClosesTheAdsAndStartsTheLevel () {
			Start ("Level2Intro");
			Do ("click OK");
			Assert.Equal (new[] { "ad closed: interstitial", "ad closed: banner", "sound: BUTTON", "scene: Level2" }, Log.GetRange (0, 4));
			Assert.Equal ("Level2", Application.loadedLevelName);
		}

		[Fact]
		public void PlayAgainReloadsTheLevelLastChosen () {
			Start ("LevelMenu", "keyLevelGame=2");
			Do ("click Level2", "click OK", "click PlayAgain");
			Assert.Contains ("button PlayAgain is hidden and cannot be pressed", Log);
			// PlayAgain stays hidden while lives remain; dropping NumberLife to 0 and waiting a
			// moment brings it up, and pressing it reloads Level2 with lives back at 500.
			Manager.NumberLife = 0;
			Log.Clear ();
			Do ("wait 0.1", "click PlayAgain");
			Assert.Contains ("scene: Level2", Log);
			Assert.Equal ("500", Text ("Lives"));
		}
	}
}
