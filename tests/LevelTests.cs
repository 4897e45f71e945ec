/*
 * Plays whole levels through the Play helpers: each test starts a scene with chosen saved values,
 * drives it with shell commands such as "wait", "click", "down" and "up", then checks on-screen
 * texts, pressable buttons, saved values and the logged sounds. Play.Start resets the runtime,
 * seeds Random with 7 and clears the log, so every test starts from the same state and counts only
 * what happens after the scene has loaded. Timings are in game seconds.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests {
	public class LevelTests {
		/// <summary>Steers the Hunter under the boss with the move buttons, as a player would.</summary>
		static void ChaseBoss (float seconds, string bossTag = "EnemyHuge") {
			// At 0.1 s a step, 20 seconds makes about 200 steps; the boss is looked up each step
			// because it moves and may already be gone, in which case dx is 0.
			for (float t = 0; t < seconds; t += 0.1f) {
				GameObject boss = Tagged (bossTag).FirstOrDefault ();
				float dx = boss == null ? 0 : boss.transform.position.x - HunterScript.transform.position.x;
				// Both buttons are released first so that at most one direction is held; within
				// 0.3 of the boss neither is held and the Hunter stops.
				Do ("up MoveLeft", "up MoveRight");
				if (dx < -0.3f) Do ("down MoveLeft");
				if (dx > 0.3f) Do ("down MoveRight");
				Do ("wait 0.1");
			}
		}

		[Theory]
		[InlineData ("Level1")]
		[InlineData ("Level10")]
		public void FirstStageSavesTheHuntersStatsAndStartsFromZero (string level) {
			// The saved values are deliberately high; the asserts expect a first stage to
			// overwrite them (500 lives rather than 9999, a reload of 0.9 rather than 0.3, no fire
			// balls).
			Start (level, "numberEnergy=9999", "numberGoldCurrent2=800", "numberFireBall=3", "numbertimeLoadBullet3=0.3");
			Assert.Equal ("500", Text ("Lives"));
			Assert.Equal ("0", Text ("Score"));
			Assert.Equal (0.9f, PlayerPrefs.GetFloat ("numbertimeLoadBullet3"));
			Assert.Equal (0, HunterScript.numberSpecialFireBall);
			Assert.False (Pressable ("ChooseFireBall"));
		}

		[Fact]
		public void LaterStageCarriesStatsGoldAndPowerUps () {
			// "0.5" and "8.0" contain a point, so Start stores them as floats; the other values
			// are stored as ints.
			Start ("Level2-3", "numberEnergy=700", "numberGoldCurrent2=800", "numberFireBall=2", "numbertimeLoadBullet3=0.5", "numbertimeLoadRocket=8.0");
			Assert.Equal ("700", Text ("Lives"));
			Assert.Equal ("800", Text ("Score"));
			Assert.Equal ("2", Text ("FireBallLeft"));
			Assert.Equal (0.5f, HunterScript.speedShoot);
			Assert.True (Pressable ("ChooseFireBall"));
		}

		/// <summary>World 8's two bosses are of the two kinds the scripts tell apart by tag.</summary>
		[Theory]
		[InlineData ("Level1", "EnemyHuge")]
		[InlineData ("Level2-3", "EnemyHuge EnemyHuge")]
		[InlineData ("Level2-5", "EnemyHuge EnemyHuge EnemyHuge")]
		[InlineData ("Level8-3", "EnemyHuge EnemyHugeGian2Mang")]
		public void PassConditionByLevelMatchesTheBossesSpawned (string level, string bosses) {
			Start (level, "numbertimeLoadRocket=8.0");
			// Each tag is one boss, so the count of tags must match the pass condition, the number
			// of live spawners, and each numbered spawner's prefab tag in order.
			string[] tags = bosses.Split (' ');
			Assert.Equal (tags.Length, Manager.numberConditionPassForLevel);
			Assert.Equal (tags.Length, Runtime.LiveObjects ().Count (o => o.GetComponent<SpawnerHugeEnemy> () != null));
			Assert.Equal (tags, tags.Select ((tag, i) => BossPrefab (i + 1).tag));
		}

		[Fact]
		public void HoldingAMoveButtonMovesTheHunterInsideTheScreen () {
			Start ("Level1");
			Do ("down MoveLeft", "wait 0.25");
			float x = HunterScript.transform.position.x;
			// Holding left for 0.25 s is expected to put the Hunter somewhere between -2.2 and
			// -1.8.
			Assert.InRange (x, -2.2f, -1.8f);
			Do ("up MoveLeft", "wait 0.5");
			Assert.Equal (x, HunterScript.transform.position.x);
			Do ("down MoveRight", "wait 3");
			// A 3 s hold is long enough to reach either edge; the stops are asymmetric, 5.125 on
			// the right and -4.025 on the left, checked to 3 decimals.
			Assert.Equal (5.625f - 0.5f, HunterScript.transform.position.x, 3);
			Do ("up MoveRight", "down MoveLeft", "wait 3");
			Assert.Equal (-5.625f + 1.6f, HunterScript.transform.position.x, 3);
		}

		[Fact]
		public void GunFiresUpAndSideGunsAndFireBulletsFollowTheirGifts () {
			Start ("Level1");
			Do ("wait 1");
			GameObject shot = Tagged ("Bullet").Single ();
			float y = shot.transform.position.y;
			Do ("wait 0.1");
			Assert.True (shot.transform.position.y > y);
			Do ("wait 1.5");
			// After 1.5 s more the first shot is expected to be gone, having flown off the screen.
			Assert.True (shot == null);
			Bullet bullet = HunterScript.bullet.GetComponent<Bullet> ();
			Spawn (bullet.giftFastGunDouble, 0, -6);
			Do ("wait 0.1");
			// The log is cleared after the gift has had 0.1 s to be picked up, so the three
			// "shoot" sounds come from the 0.9 s of double-gun fire alone.
			Log.Clear ();
			Do ("wait 0.9");
			Assert.Equal (3, Heard ("shoot"));
			Spawn (bullet.giftFireBullet, 0, -6);
			Do ("wait 0.9");
			Assert.Equal (3, Count ("BulletFire"));
		}

		[Fact]
		public void FireBulletsPassThroughEnemiesAndNormalOnesStop () {
			// A 9 s bullet reload and a 12 s rocket reload keep the Hunter's own weapons quiet, so
			// only the two bullets spawned here can hit the enemy.
			Start ("Level1-2", "numberDamageBullet=10", "numbertimeLoadBullet3=9.0", "numbertimeLoadRocket=12.0");
			GameObject enemy = Spawn (Prefab ("SpawnerMinion"), 0, 0);
			GameObject fire = Spawn (HunterScript.bulletFire, 0, -0.2f);
			GameObject normal = Spawn (HunterScript.bullet, 0, 0.2f);
			Do ("wait 0.05");
			Assert.True (fire != null);
			Assert.True (normal == null);
			Assert.Equal (30, Health (enemy));
		}

		/// <summary>A later stage takes the saved damage; a world's first stage (a fresh Level8 too)
		/// saves and uses 150.</summary>
		[Theory]
		[InlineData ("Level1-2", 40, "numbertimeLoadRocket=1.0", "numberDamageRocket=40")]
		[InlineData ("Level8", 150)]
		public void RocketsLoadFireWhenNotPausedAndExplodeWithTheSavedDamage (string level, int damage, params string[] prefs) {
			Start (level, prefs);
			HunterScript.speedShoot = 9; // the gun stays quiet, so only the rocket hits the enemy
			// The invariant culture keeps the decimal point a point whatever the machine's
			// culture, so the command text parses; the extra 0.1 s lets the first rocket finish
			// loading.
			Do ("wait " + (HunterScript.timeLoadRocket + 0.1f).ToString (System.Globalization.CultureInfo.InvariantCulture));
			Assert.Equal ("1", Text ("Rockets"));
			// A rocket clicked while paused is expected not to fire, and the stock stays at 1.
			Do ("click Pause", "click Rocket", "click Play", "wait 0.1");
			Assert.Equal (0, Count ("RocketBullet"));
			GameObject enemy = Spawn (Prefab ("SpawnerMinion"), 0, -2);
			enemy.transform.Find ("HealthBar").GetComponent<HealthBar> ().currentHealth = 1000;
			// The prefab's own damage is set to 7, yet the enemy must lose the saved damage (40 or
			// 150), so the test fails if the rocket keeps the prefab's value.
			HunterScript.rocketBullet.GetComponent<Bullet> ().damage = 7;
			int bulletDamage = PlayerPrefs.GetInt ("numberDamageBullet");
			Do ("click Rocket", "wait 0.1");
			Assert.Equal ("0", Text ("Rockets"));
			Do ("wait 0.5");
			Assert.Equal (1000 - damage, Health (enemy));
			Assert.Equal (bulletDamage, PlayerPrefs.GetInt ("numberDamageBullet"));
		}

		[Fact]
		public void RocketStockStopsAtTen () {
			// At a 0.1 s reload, 2 s would load about 20 rockets; the stock is expected to stop at
			// 10.
			Start ("Level1-2", "numbertimeLoadRocket=0.1", "numbertimeLoadBullet3=9.0");
			Do ("wait 2");
			Assert.Equal ("10", Text ("Rockets"));
		}

		[Fact]
		public void EnemiesFallAndOneEscapingCostsItsHealthAndShakesTheCamera () {
			Start ("Level1");
			Do ("wait 7.5");
			GameObject enemy = Tagged ("Enemy").First ();
			float y = enemy.transform.position.y;
			Do ("wait 0.5");
			Assert.True (enemy.transform.position.y < y - 0.8f);
			// An enemy with 70 health that escapes below the screen costs 70 lives, so 500 becomes
			// 430.
			enemy.transform.Find ("HealthBar").GetComponent<HealthBar> ().currentHealth = 70;
			enemy.transform.position = new Vector3 (3, -6.99f);
			Do ("wait 0.05");
			Assert.Equal ("430", Text ("Lives"));
			Assert.Equal (1, Heard ("enemyOut"));
			Assert.NotEqual (Vector3.zero, Camera.main.transform.position);
			Do ("wait 0.5");
			// After 0.5 s the shake is expected to be over and the camera back at the origin.
			Assert.Equal (Vector3.zero, Camera.main.transform.position);
		}

		[Fact]
		public void EnemiesTurnBackAtTheScreensEdges () {
			Start ("Level2");
			// Spawned at x 5.5, near the right edge, the minion is expected to turn at once and
			// move left.
			Enemy enemy = Spawn (Prefab ("SpawnerMinion"), 5.5f, 5).GetComponent<Enemy> ();
			Do ("wait 0.1");
			Assert.True (enemy.changeMove);
			Assert.True (enemy.GetComponent<Rigidbody2D> ().velocity.x < 0);
			enemy.transform.position = new Vector3 (-5.5f, 5);
			Do ("wait 0.1");
			Assert.False (enemy.changeMove);
			// Near the left edge the minion is expected to be held at -4.025, the same left limit
			// as the Hunter.
			Assert.True (enemy.transform.position.x >= -5.625f + 1.6f);
		}

		[Fact]
		public void HitsShrinkTheHealthBarAndAKillScoresTheMaxHealth () {
			Start ("Level1");
			// 50 health at a bar scale of 0.5 means a maximum of 100, which is also the score
			// expected from the kill.
			GameObject enemy = Spawn (Prefab ("SpawnerGiftMinion"), 0, 0);
			Do ("wait 1.2");
			Assert.Equal (50, Health (enemy));
			Assert.Equal (0.5f, enemy.transform.Find ("HealthBar").localScale.x, 3);
			Do ("wait 1");
			Assert.True (enemy == null);
			Assert.Equal ("100", Text ("Score"));
		}

		[Fact]
		public void KillingTheBossPassesTheStageAndLeadsToTheNextShop () {
			Start ("Level1-2", "numberEnergy=5000", "numberDamageBullet=1000", "numbertimeLoadBullet3=0.3",
				"numbertimeLoadRocket=12.0", "numberGoldCurrent2=700", "numberFireBall=1");
			// 30 s gives the boss time to appear, and 1000 bullet damage lets the chase end the
			// fight within 20 s; the 5000 lives keep the game from ending first.
			Do ("wait 30");
			Assert.False (Pressable ("ImgPass"));
			ChaseBoss (20);
			Assert.Equal (1, Heard ("WON"));
			Assert.True (Get<Animator> ("ImgPass").GetBool ("passLevel"));
			Assert.True (PlayerPrefs.GetInt ("numberGoldCurrent2") >= 700 + 400);
			Assert.Equal (1, PlayerPrefs.GetInt ("numberFireBall"));
			Do ("wait 2", "click ImgPass");
			// A second WON would mean the pass had been handled twice.
			Assert.Equal (1, Heard ("WON"));
			Assert.Equal ("PreLevel1-3", Application.loadedLevelName);
		}

		[Theory]
		[InlineData (1, 2)]
		[InlineData (3, 3)]
		public void OnlyTheNewestWorldsLastStageUnlocksTheNextWorld (int progress, int after) {
			// A player who has reached world 1 (progress 1) moves on to 2; with progress 3 the
			// value stays at 3.
			Start ("Level1-4", "numberEnergy=5000", "numberDamageBullet=1000", "numbertimeLoadBullet3=0.3",
				"numbertimeLoadRocket=12.0", "keyLevelGame=" + progress);
			Do ("wait 30");
			ChaseBoss (20);
			Assert.True (Manager.passLevel);
			Assert.Equal (after, PlayerPrefs.GetInt ("keyLevelGame"));
			Do ("click ImgPass");
			Assert.Equal ("LevelMenu", Application.loadedLevelName);
		}

		[Fact]
		public void LivesReachingZeroEndTheGameOnceAndTheImageLeadsToLevelMenu () {
			Start ("Level1-2", "numberEnergy=30", "numbertimeLoadRocket=12.0");
			Assert.False (Pressable ("ImgGameOver") || Pressable ("PlayAgain"));
			Spawn (Prefab ("SpawnerMinion"), 3, -6.99f);
			Do ("wait 1");
			Assert.Equal ("0", Text ("Lives"));
			Assert.True (Manager.gameOver);
			Assert.True (Get<Animator> ("ImgGameOver").GetBool ("gameOver"));
			// A second escape after the game is over must not play LOSE again.
			Spawn (Prefab ("SpawnerMinion"), 3, -6.99f);
			Do ("wait 1");
			Assert.Equal (1, Heard ("LOSE"));
			Do ("click ImgGameOver");
			Assert.Equal ("LevelMenu", Application.loadedLevelName);
		}

		[Fact]
		public void NoGameOverAfterAPass () {
			Start ("Level1-2", "numberEnergy=50", "numbertimeLoadRocket=12.0");
			// The pass counter is raised by hand instead of killing the boss, and the lives then
			// run out after the pass.
			Manager.countConditionPassForLevel++;
			Do ("wait 0.1");
			Spawn (Prefab ("SpawnerMinion"), 3, -6.99f);
			Do ("wait 0.5");
			Assert.Equal ("0", Text ("Lives"));
			Assert.False (Manager.gameOver);
			Assert.Equal (0, Heard ("LOSE"));
		}

		[Fact]
		public void PauseStopsTimeAndTheQuitDialogLeadsToLevelMenu () {
			Start ("Level1");
			Do ("click Pause");
			float time = Time.time;
			Do ("wait 1");
			// Pause sets timeScale to 0, so Time.time must not advance during the wait.
			Assert.Equal (time, Time.time);
			Assert.True (Pressable ("Play"));
			Assert.True (GameObject.Find ("ImgPaused") != null);
			Do ("click Play");
			Assert.Equal (1, Time.timeScale);
			Assert.False (Pressable ("Play"));
			Do ("click Exit");
			Assert.Equal (0, Time.timeScale);
			Assert.True (Pressable ("Yes"));
			// The quit dialog sets timeScale to 0, and No is expected to restore it to 1.
			Do ("click No");
			Assert.Equal (1, Time.timeScale);
			Assert.False (Pressable ("Play"));
			Do ("click Volume");
			Assert.True (AudioListener.pause);
			// Muting is saved as musicPlay = 1; Yes must unmute and restore time before LevelMenu
			// loads.
			Assert.Equal (1, PlayerPrefs.GetInt ("musicPlay"));
			Do ("click VolumeCancel", "click Exit", "click Yes");
			Assert.False (AudioListener.pause);
			Assert.Equal (1, Time.timeScale);
			Assert.Equal ("LevelMenu", Application.loadedLevelName);
		}

		[Fact]
		public void EveryCuePlaysItsOwnClipThroughTheSoundManagerAndNoneWhileMuted () {
			Start ("MainMenu");
			// Each cue is expected to be reported by name in enum order, so every cue has its own
			// clip.
			foreach (Sounds cue in Enum.GetValues (typeof (Sounds))) SoundManager.GetInstance ().StartMusic (cue);
			Assert.Equal (Enum.GetNames (typeof (Sounds)).Select (n => "sound: " + n), Log);
			Do ("click Volume");
			// The volume click is cleared from the log; afterwards, with sound muted, only the ad
			// and scene entries are expected.
			Log.Clear ();
			Do ("click Exit", "click Info");
			Assert.Equal (new[] { "ad closed: banner", "scene: Info" }, Log);
		}
	}
}
