/*
 * Exercises in-level combat: gift drops, pickups, special weapons, power-up timers and boss
 * patterns. Each test starts a level, usually with the Stock preferences, spawns prefabs at set
 * points, advances time with waits, and then reads health, counts by tag, labels and the hunter's
 * fields. Drops repeats a kill many times and gathers whatever falls, so the drop tests compare
 * whole tables rather than single random rolls.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests {
	public class SpecialTests {
		/// <summary>
		/// Bullet damage of 1000 lets one hunter shot kill each enemy that Drops spawns.
		/// </summary>
		static readonly string[] Stock = { "numberEnergy=500", "numbertimeLoadRocket=12.0", "numbertimeLoadBullet3=9.0", "numberDamageBullet=1000" };

		/// <summary>Kills a fresh copy of an enemy (or breaks a star) with a shot, rounds times, and
		/// gives the tags of the gifts that dropped.</summary>
		static SortedSet<string> Drops (GameObject target, int rounds) {
			// A SortedSet keeps each tag once and in alphabetical order, so after 90 rounds the
			// joined list is stable enough to compare as a string.
			var tags = new SortedSet<string> ();
			for (int i = 0; i < rounds; i++) {
				Spawn (target, 0, 0);
				Spawn (HunterScript.bullet, 0, 0);
				// Target and bullet share one spot, so a 0.05 s wait is enough for the hit; gifts
				// are destroyed each round so that only new drops are collected.
				Do ("wait 0.05");
				// The GiftStarLucky tag is skipped so that a fresh copy of the star is not counted
				// as its own drop.
				foreach (GameObject gift in Runtime.LiveObjects ().Where (o => o.tag.StartsWith ("Gift") && o.tag != "GiftStarLucky").ToList ()) {
					tags.Add (gift.tag);
					Object.Destroy (gift);
				}
			}
			return tags;
		}

		[Theory]
		[InlineData ("Level1-2", "GiftBonusFireBall GiftBonusGold GiftBonusHeart GiftBonusNuclearBomb")]
		[InlineData ("Level2-2", "GiftFastFireCircleProtect GiftFastGunDouble GiftFastGunLeft GiftFastGunRight GiftFastLaserCircleProtect")]
		[InlineData ("Level3-2", "GiftBonusFireBall GiftBonusGold GiftBonusHeart GiftBulletFire")]
		[InlineData ("Level4-2", "GiftBonusFireBall GiftBonusHeart GiftBulletFire GiftLaserShoot")]
		public void GiftEnemiesDropByTheirTables (string level, string outcomes) {
			Start (level, Stock);
			// Each world's gift minion has its own table: bonuses in world 1, fast-gun and circle
			// gifts in world 2, fire bullets added in world 3 and the laser in world 4.
			Assert.Equal (outcomes, string.Join (" ", Drops (Prefab ("SpawnerGiftMinion"), 90)));
		}

		[Fact]
		public void TheLuckyStarBreaksIntoAPowerUp () {
			Start ("Level1-2", Stock);
			GameObject star = GameObject.Find ("GiftStarLucky");
			// The star gives only power-ups, never gold or hearts.
			Assert.Equal ("GiftBonusFireBall GiftBonusNuclearBomb GiftBulletFire GiftFastFireCircleProtect GiftFastGunDouble GiftFastGunLeft " +
				"GiftFastGunRight GiftFastLaserCircleProtect GiftLaserShoot", string.Join (" ", Drops (star, 90)));
		}

		[Fact]
		public void AGiftFallsAndThePickupGivesItsEffect () {
			Start ("Level1-2", Stock);
			Bullet prefabs = HunterScript.bullet.GetComponent<Bullet> ();
			GameObject heart = Spawn (prefabs.giftBonusHeart, 0, -2);
			Do ("wait 0.5");
			// Spawned at y -2, the heart is near -3 after 0.5 s, and once it is picked up lives
			// rise from 500 to 700.
			Assert.Equal (-3f, heart.transform.position.y, 1);
			Do ("wait 2");
			Assert.True (heart == null);
			Assert.Equal ("700", Text ("Lives"));
			Spawn (prefabs.giftBonusGold, 0, -6);
			Spawn (prefabs.giftBonusNuclearBomb, 0, -6);
			Do ("wait 0.1");
			// The gold gift adds 200 to the score, and the bomb gives one charge and a shoot
			// button.
			Assert.Equal ("200", Text ("Score"));
			Assert.Equal ("1", Text ("NuclearBombLeft"));
			Assert.True (Pressable ("ShootNuclearBomb"));
			foreach (GameObject gift in new[] { prefabs.giftFastFireCircleProtect, prefabs.giftFastLaserCircleProtect, prefabs.giftLaserShoot, prefabs.giftBonusFireBall }) {
				Spawn (gift, 0, -6);
				Do ("wait 0.1");
			}
			Assert.Equal (new[] { 1, 1, 1, 1 }, new[] { HunterScript.numberFireCircleProtect, HunterScript.numberLaserCircleProtect,
				HunterScript.numberLaserShoot, HunterScript.numberSpecialFireBall });
			Assert.True (Pressable ("ChooseLaserShoot") && Pressable ("ChooseFireBall"));
			Assert.True (Heard ("pickup") >= 7);
		}

		[Fact]
		public void TheSpecialsFireBallAndNuclearBombDamageWhatTheyMeet () {
			Start ("Level1-2", Stock.Concat (new[] { "numberFireBall=1", "numberNuclearBomb=1" }).ToArray ());
			Do ("click ShootFireBall");
			// Shooting before choosing does nothing, because the shoot button is still hidden.
			Assert.Contains ("button ShootFireBall is hidden and cannot be pressed", Log);
			GameObject enemy = Spawn (Prefab ("SpawnerMinion"), 0, -3);
			enemy.transform.Find ("HealthBar").GetComponent<HealthBar> ().currentHealth = 150;
			Do ("click ChooseFireBall", "click ShootFireBall", "wait 0.5");
			// The fire ball takes health from 150 to 50, a hit of 100, uses up its only charge and
			// is gone within 4.5 s; the bomb then takes 5000 down to 2000.
			Assert.Equal (50, Health (enemy));
			Assert.Equal (1, Count ("SpecialFireBall"));
			Assert.Equal (0, HunterScript.numberSpecialFireBall);
			Do ("wait 4");
			Assert.Equal (0, Count ("SpecialFireBall"));
			enemy = Spawn (Prefab ("SpawnerMinion"), 0, -2);
			enemy.transform.Find ("HealthBar").GetComponent<HealthBar> ().currentHealth = 5000;
			Do ("click ChooseNuclearBomb", "click ShootNuclearBomb", "wait 0.5");
			Assert.Equal (2000, Health (enemy));
			Assert.Equal (0, HunterScript.numberSpecialNuclearBomb);
		}

		[Fact]
		public void TheFireCircleKillsTouchingEnemiesAndDropsTheirGifts () {
			Start ("Level1-2", Stock.Concat (new[] { "numberFireCircle=1" }).ToArray ());
			Do ("click ChooseFireCircle", "click UseFireCircle", "wait 0.1");
			GameObject enemy = Spawn (Prefab ("SpawnerGiftMinion"), 0, -5);
			Do ("wait 0.05");
			Assert.True (enemy == null);
			// The circle kills the gift minion on contact, adds 100 to the score and leaves one
			// GiftBonus drop behind.
			Assert.Equal ("100", Text ("Score"));
			Assert.Equal (1, Runtime.LiveObjects ().Count (o => o.tag.StartsWith ("GiftBonus")));
		}

		[Fact]
		public void TheLaserCircleStopsEnemyBulletsButLasers () {
			Start ("Level1-2", Stock.Concat (new[] { "numberLaserCircle=1" }).ToArray ());
			Do ("click ChooseLaserCircle", "click UseLaserCircle", "wait 0.1");
			EnemyE_Huge_LV1 boss = BossPrefab ().GetComponent<EnemyE_Huge_LV1> ();
			GameObject bullet = Spawn (boss.fireBall, 0, -4);
			Do ("wait 0.1");
			Assert.True (bullet == null);
			// The circle removes the fire ball, so lives stay at 500, but the fast laser gets
			// through and costs 30.
			Assert.Equal ("500", Text ("Lives"));
			Spawn (boss.bulletSpiderLaserFast, 0, -4);
			Do ("wait 0.5");
			Assert.Equal ("470", Text ("Lives"));
		}

		[Fact]
		public void TheLaserShotDamagesOnEntryAndEachStep () {
			Start ("Level1-2", Stock.Concat (new[] { "numberLaserShoot=1" }).ToArray ());
			GameObject enemy = Spawn (Prefab ("SpawnerMinion"), 0, 3);
			enemy.transform.Find ("HealthBar").GetComponent<HealthBar> ().currentHealth = 100000;
			Do ("click ChooseLaserShoot", "click UseLaserShoot");
			Do ("wait 0.1");
			float health = Health (enemy);
			Do ("wait 0.2");
			// In the 0.2 s after the first reading, health drops by 200, ten hits of 20.
			Assert.Equal (health - 10 * 20, Health (enemy));
		}

		[Theory]
		[InlineData ("Level1-2", 1)]
		[InlineData ("Level8-2", 2)]
		public void TheLaserShotHitsEitherBossFromTheFirstTouch (string level, int spawner) {
			Start (level, Stock.Concat (new[] { "numberLaserShoot=1" }).ToArray ());
			Do ("click ChooseLaserShoot", "click UseLaserShoot", "wait 0.1");
			GameObject boss = Spawn (BossPrefab (spawner), 0, 6);
			boss.transform.Find ("HealthBar").GetComponent<HealthBar> ().currentHealth = 100000;
			Do ("wait 0.1");
			// The first touch already counts: within 0.1 s the boss takes five hits of 20, both
			// for Level1-2 with spawner 1 and for Level8-2 with spawner 2.
			Assert.Equal (100000 - 5 * 20, Health (boss));
		}

		[Fact]
		public void PowerUpsLastTheirOwnTimes () {
			Start ("Level1-2", Stock.Concat (new[] { "numberFireCircle=1", "numberLaserCircle=1", "numberLaserShoot=1" }).ToArray ());
			Bullet prefabs = HunterScript.bullet.GetComponent<Bullet> ();
			Spawn (prefabs.giftFastGunDouble, 0, -6);
			Spawn (prefabs.giftFireBullet, 0, -6);
			Do ("click ChooseFireCircle", "click UseFireCircle", "click ChooseLaserCircle", "click UseLaserCircle",
				"click ChooseLaserShoot", "click UseLaserShoot", "wait 11.8");
			// Everything is active at 11.8 s; the laser shot ends before 12.1 s, both circles
			// before 15.1 s, the fire bullet before 18.1 s, and the double gun, which sets both
			// side guns, before 20.1 s.
			Hunter h = HunterScript;
			Assert.True (h.haveLaserShoot && h.haveFireCircleProtect && h.haveLaserCircleProtect && h.shootBulletFire && h.haveGunLeft);
			Do ("wait 0.3");
			Assert.False (h.haveLaserShoot);
			Assert.True (h.haveFireCircleProtect);
			Do ("wait 3");
			Assert.False (h.haveFireCircleProtect || h.haveLaserCircleProtect);
			Assert.True (h.shootBulletFire);
			Do ("wait 3");
			Assert.False (h.shootBulletFire);
			Assert.True (h.haveGunLeft && h.haveGunRight);
			Do ("wait 2");
			Assert.False (h.haveGunLeft || h.haveGunRight);
		}

		[Fact]
		public void ASpecialsUseButtonComesUpByItselfOnlyWhileItIsTheOneDisplayed () {
			Start ("Level1-2", Stock);
			Bullet prefabs = HunterScript.bullet.GetComponent<Bullet> ();
			Spawn (prefabs.giftBonusFireBall, 0, -6);
			Do ("wait 0.1");
			Assert.True (Pressable ("ShootFireBall"));
			// The fire ball is the special on display, so its shoot button appears by itself; the
			// bomb picked up later offers only Choose, and choosing it hides the fire ball's shoot
			// button.
			Spawn (prefabs.giftBonusNuclearBomb, 0, -6);
			Do ("wait 0.1");
			Assert.True (Pressable ("ChooseNuclearBomb"));
			Assert.False (Pressable ("ShootNuclearBomb"));
			Do ("click ChooseNuclearBomb");
			Assert.True (Pressable ("ShootNuclearBomb"));
			Assert.False (Pressable ("ShootFireBall"));
		}

		[Fact]
		public void NegativeDamageNeverHeals () {
			Start ("Level1-2", "numbertimeLoadRocket=12.0", "numbertimeLoadBullet3=9.0", "numberDamageBullet=-50");
			GameObject enemy = Spawn (Prefab ("SpawnerMinion"), 0, 0);
			Spawn (HunterScript.bullet, 0, 0);
			Do ("wait 0.05");
			// With numberDamageBullet=-50, the enemy is expected at 50 after the hit.
			Assert.Equal (50, Health (enemy));
		}

		/// <summary>Level1-3's boss takes world 1's last volley, 1-2.</summary>
		[Theory]
		[InlineData ("Level1")]
		[InlineData ("Level1-3", "numberEnergy=500", "numbertimeLoadBullet3=9.0")]
		public void TheBossComesAfterTheLevelTimeKeepsToItsBandAndFires (string level, params string[] prefs) {
			// The boss is due at 30 s: none at 29.9 s and exactly one at 30.1 s. After the first
			// 20 samples of 0.2 s it keeps y between 5.5 and 7.5, x sweeps from about -4.625 to
			// 5.625, and it fires at least once.
			Start (level, prefs);
			Do ("wait 29.9");
			Assert.Equal (0, Count ("EnemyHuge"));
			Do ("wait 0.2");
			GameObject boss = Tagged ("EnemyHuge").Single ();
			float minX = 99, maxX = -99;
			int shots = 0;
			for (int i = 0; i < 100; i++) {
				Do ("wait 0.2");
				shots = System.Math.Max (shots, Count ("BulletEnemy"));
				Vector3 p = boss.transform.position;
				if (i > 20) Assert.InRange (p.y, 5.5f, 7.5f);
				minX = System.Math.Min (minX, p.x);
				maxX = System.Math.Max (maxX, p.x);
			}
			Assert.Equal (-5.625 + 1, minX, 0.1);
			Assert.Equal (5.625, maxX, 0.1);
			Assert.True (shots >= 1);
		}

		[Fact]
		public void AnEnemyBulletOnTheHunterCostsItsDamageAndShakesTheCamera () {
			Start ("Level1");
			EnemyE_Huge_LV1 boss = BossPrefab ().GetComponent<EnemyE_Huge_LV1> ();
			GameObject bullet = Spawn (boss.fireBall, 0, -5);
			Do ("wait 0.2");
			Assert.True (bullet == null);
			Assert.Equal ("470", Text ("Lives"));
			// The fire ball reaching the hunter costs 30 lives and moves the camera away from the
			// origin.
			Assert.NotEqual (Vector3.zero, Camera.main.transform.position);
		}

		[Fact]
		public void TheSpidersBossFiresBulletsLasersAndSilk () {
			Start ("Level6");
			Do ("wait 45");
			var webs = new HashSet<GameObject> (Tagged ("MangNhen"));
			int lasers = 0, bullets = 0, newWebs = 0;
			for (int i = 0; i < 100; i++) {
				Do ("wait 0.3");
				lasers = System.Math.Max (lasers, Count ("BulletEnemyLaser"));
				bullets = System.Math.Max (bullets, Count ("BulletEnemy"));
				// HashSet.Add is true only for a web not seen before, so newWebs counts the webs
				// spun during the 30 s of sampling.
				newWebs += Tagged ("MangNhen").Count (w => webs.Add (w));
			}
			Assert.Equal (0, Count ("Enemy"));
			Assert.True (lasers > 0 && bullets > 0 && newWebs > 0);
		}

		[Fact]
		public void AHomingShotTurnsTowardTheHunter () {
			Start ("Level4-4");
			EnemyE_Huge_LV1 boss = BossPrefab ().GetComponent<EnemyE_Huge_LV1> ();
			GameObject shot = Spawn (boss.bulletLocust3Xanh, 4, 4);
			Do ("wait 4");
			// Fired from (4, 4), after 4 s the shot is within 0.5 of x 0 and below y 0.
			Assert.InRange (shot.transform.position.x, -0.5f, 0.5f);
			Assert.True (shot.transform.position.y < 0);
		}

		[Fact]
		public void SpiderWebsBlockShotsAndBreak () {
			Start ("Level6", Stock);
			Spawn (Prefab ("SpawnerSpider"), 3, 5);
			Do ("wait 4.1");
			GameObject web = Tagged ("MangNhen").First ();
			// The shot starts 0.5 below the web, so they meet within one short wait and both are
			// destroyed.
			GameObject shot = Spawn (HunterScript.bullet, web.transform.position.x, web.transform.position.y - 0.5f);
			Do ("wait 0.05");
			Assert.True (web == null && shot == null);
		}

		[Fact]
		public void TheMantisShieldComesAndGoesAndBouncesShots () {
			Start ("Level10", Stock);
			GameObject mantis = Spawn (Prefab ("SpawnerMantis"), 3, 8);
			GameObject shield = mantis.transform.Find ("ChanDan").gameObject;
			Do ("wait 0.1");
			Assert.False (shield.activeSelf);
			Do ("wait 1.4");
			Assert.True (shield.activeSelf);
			// The prefab's shield is still active, so switching the clone's shield does not reach
			// the prefab.
			Assert.True (Prefab ("SpawnerMantis").transform.Find ("ChanDan").gameObject.activeSelf);
			Spawn (HunterScript.bullet, shield.transform.position.x, shield.transform.position.y - 0.3f);
			Do ("wait 0.05");
			// A hunter shot that hits the shield turns into exactly one BulletNayLai clone.
			Assert.Single (Runtime.LiveObjects (), o => o.name == "BulletNayLai(Clone)");
			Do ("wait 0.8");
			Assert.False (shield.activeSelf);
		}
	}
}
