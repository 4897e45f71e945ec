/*
 * Builds one level scene entirely in code. It first creates every prefab the level can need
 * (hunter shots, explosions, gifts, enemy bullets, enemies and one or two boss builds) and records
 * each in a table under its key. It then wires the public GameObject fields of all those prefabs
 * from that table by field name. Finally it lays out the scene itself: the hunter, the manager
 * object with its button and label bindings, the two result images and the spawners. Prefab keys
 * therefore double as script field names, and BossFields maps the boss's private fields to keys.
 * EndAnimation keeps each result image's parts in step with an Animator flag on every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host {
	/// <summary>One builder for every game level; the tables below hold what differs by world.</summary>
	public static class Level {
		/// <summary>The regular enemy's path by world ("" falls straight).</summary>
		static readonly string[] Paths = { "", "Cheo", "KienBo", "KienBoKieu2", "RuoiLuon", "NhangLuon", "KienBo", "Cheo", "NhangLuon", "KienBoKieu2" };
		/// <summary>
		/// Indexed by (world - 1) % 4, so the tag cycles through the four: world 1 gets
		/// "EnemySpecialBonus", world 6 gets index 1, "EnemyButterFlyFastGift".
		/// </summary>
		static readonly string[] GiftEnemies = { "EnemySpecialBonus", "EnemyButterFlyFastGift", "EnemySpiderRedFastGift", "EnemyAntRedFastGift" };
		/// <summary>
		/// Matched against names from Scenes.LevelName, where stage 1 has no suffix. For example,
		/// "Level8" is world 8, stage 1, and "Level2-3" is world 2, stage 3. Each listed level gets
		/// two boss spawners.
		/// </summary>
		static readonly string[] TwoBosses = { "Level2-3", "Level2-4", "Level4-3", "Level4-4", "Level4-5", "Level5-5", "Level6-3", "Level6-4",
			"Level8", "Level8-2", "Level8-3", "Level8-4", "Level8-5" };
		static readonly string[] ThreeBosses = { "Level2-5", "Level6-5" };
		/// <summary>
		/// Each entry is used both as a prefab key and as that prefab's tag.
		/// </summary>
		static readonly string[] EnemyBulletTags = { "BulletEnemy", "BulletCrossX", "BulletCrossXNayTuongTrai", "BulletCrossXNayTuongPhai",
			"BulletRuoiLuonTrai", "BulletRuoiLuonPhai", "BulletEnemyLaser" };
		/// <summary>
		/// Parallel to GiftFields: the prefab tagged GiftTags[i] is also stored under
		/// GiftFields[i], so the two arrays must keep the same order and length. Index 9 pairs tag
		/// "GiftBulletFire" with field "giftFireBullet".
		/// </summary>
		static readonly string[] GiftTags = { "GiftBonusGold", "GiftBonusHeart", "GiftBonusFireBall", "GiftBonusNuclearBomb", "GiftFastGunLeft",
			"GiftFastGunRight", "GiftFastGunDouble", "GiftFastFireCircleProtect", "GiftFastLaserCircleProtect", "GiftBulletFire", "GiftLaserShoot" };
		static readonly string[] GiftFields = { "giftBonusGold", "giftBonusHeart", "giftBonusFireBall", "giftBonusNuclearBomb", "giftFastGunLeft",
			"giftFastGunRight", "giftFastGunDouble", "giftFastFireCircleProtect", "giftFastLaserCircleProtect", "giftFireBullet", "giftLaserShoot" };
		/// <summary>The boss's prefab fields and the enemy bullet (by tag), homing shot or minion each gets.</summary>
		static readonly string[,] BossFields = {
			{ "fireBall", "BulletEnemy" }, { "bulletDragonFly", "BulletCrossX" }, { "bulletSnail0", "BulletEnemy" },
			{ "bulletSnail1", "BulletCrossXNayTuongTrai" }, { "bulletSnail2", "BulletCrossXNayTuongPhai" }, { "bulletSnail3", "BulletCrossX" },
			{ "snailObject", "Minion" }, { "snailSpecialObject", "GiftMinion" }, { "bulletLocust1", "BulletCrossXNayTuongTrai" },
			{ "bulletLocust2", "BulletCrossXNayTuongPhai" }, { "bulletLocust3Xanh", "Homing" }, { "bulletFlyLeft", "BulletRuoiLuonTrai" },
			{ "bulletFlyRight", "BulletRuoiLuonPhai" }, { "bulletFlyBetween", "BulletEnemy" }, { "bulletSpiderLaserFast", "BulletEnemyLaser" },
			{ "bulletSpiderNormal", "BulletEnemy" }, { "silkSpider", "MangNhen" }, { "antKienNau", "Minion" }, { "antKienDoFast", "GiftMinion" },
			{ "bulletNhangDuoi1", "BulletEnemy" }, { "bulletNhangDuoi2", "BulletRuoiLuonTrai" }, { "bulletNhangDuoi3", "BulletRuoiLuonPhai" },
			{ "bulletBoNguaCheo1", "BulletCrossX" }, { "bulletBoNguaCheo2", "BulletCrossXNayTuongTrai" }, { "bulletBoNguaCheo3", "BulletCrossXNayTuongPhai" },
			{ "bulletBoNguaCheo2B", "Homing" }, { "bulletBoNguaCheo3B", "Homing" }, { "bulletBoNguaLaserDuoi", "BulletEnemyLaser" } };

		/// <summary>Each world's boss volleys, as EnemyE_Huge_LV1 names them: stage S takes the S-th, or
		/// the world's last where it has fewer.</summary>
		static readonly string[] BossNames = { "1-1 1-2", "2-1 2-2", "3-1 3-2 3-3 3-4 3-5 3-6", "4-1 4-4", "5-0 5-1 5-3 5-4", "6-1 6-2",
			"7-1 7-2 7-3 7-4 7-5", "8-1 8-2 8-3 8-4 8-5", "9-1 9-2 9-3 9-4 9-5", "10-1 10-2 10-3 10-4 10-5" };

		/// <summary>
		/// A level name in neither list, or not a level name at all, gives 1.
		/// </summary>
		public static int Bosses (string level) { return TwoBosses.Contains (level) ? 2 : ThreeBosses.Contains (level) ? 3 : 1; }

		/// <summary>
		/// world must be 1 to 10 and stage 1 to Scenes.Stages(world). Paths, BossNames and the
		/// modulo index all use world - 1, so world 0 or 11 throws IndexOutOfRangeException.
		/// </summary>
		public static void Build (int world, int stage) {
			string levelName = Scenes.LevelName (world, stage);
			var prefabs = new Dictionary<string, GameObject> ();
			var all = new List<GameObject> ();
			// Creates a prefab, tags it, records it under its key (a repeated key overwrites the
			// earlier entry) and adds it to the list that is wired later. Key and tag can differ:
			// "Homing" is tagged "BulletEnemy".
			Func<string, string, GameObject> prefab = (key, tag) => {
				GameObject p = Runtime.NewPrefab (key);
				p.tag = tag;
				prefabs [key] = p;
				all.Add (p);
				return p;
			};

			// The hunter's shots and specials.
			prefabs ["bullet"] = Shot (prefab ("Bullet", "Bullet"), 50, 12f, false);
			// Each hunter shot ends up under two keys: its prefab key (such as "BulletFire"),
			// added by the lambda, and the lower-case field name ("bulletFire") that BuildHunter
			// and Wire look up. The arguments are damage 50, then speed, then whether it is a fire
			// bullet.
			prefabs ["bulletFire"] = Shot (prefab ("BulletFire", "BulletFire"), 50, 12f, true);
			prefabs ["rocketBullet"] = Shot (prefab ("RocketBullet", "RocketBullet"), 50, 8f, false);
			prefabs ["nuclearBomb"] = Shot (prefab ("NuclearBomb", "SpecialNuclearBomb"), 50, 6f, false);
			// The fire ball gets no Bullet component and is stored only under "SpecialFireBall",
			// the key BuildHunter reads for HunterShoot.fireBall.
			GameObject specialFireBall = prefab ("SpecialFireBall", "SpecialFireBall");
			specialFireBall.AddComponent<EffectExplosiveBullet> ();
			specialFireBall.AddComponent<Rigidbody2D> ();
			Box (specialFireBall, 1.5f, 1.5f);

			// Explosions: the rocket's and the bomb's damage what they touch.
			prefabs ["explosiveRocket"] = Explosion (prefab ("ExplosiveRocket", "ExplosiveRocket"), 3f, 3f);
			// The bomb's box is 2 × 5.625 = 11.25 wide and 20 high, which covers the whole view of
			// a size-10 camera centred at the origin.
			prefabs ["explosiveNuclearBomb"] = Explosion (prefab ("ExplosiveNuclearBomb", "ExplosiveNuclearBomb"), 2 * HalfWidth, 20f);
			// A width of 0 makes Explosion skip the body and the collider, so these three are
			// effects only.
			prefabs ["explosiveEnemyDie"] = Explosion (prefab ("EffectEnemyDie", "EffectEnemyDie"), 0, 0);
			prefabs ["explosiveBullet"] = Explosion (prefab ("ExplosiveBullet", "ExplosiveBullet"), 0, 0);
			prefabs ["explosiveHugeEnemy"] = Explosion (prefab ("ExplosiveHugeEnemy", "ExplosiveHugeEnemy"), 0, 0);
			// The resource names differ from the table keys ("explosiveBullet",
			// "explosiveEnemyDie"), so the same two prefabs can be found both ways.
			Runtime.RegisterResource ("EffectExplosiveBullet", prefabs ["explosiveBullet"]);
			Runtime.RegisterResource ("EffectEnemyDie", prefabs ["explosiveEnemyDie"]);

			// GiftScript is added once and fetched again to set its sound. Each gift falls at
			// maxSpeed 2 with a 1-by-1 solid box.
			for (int i = 0; i < GiftTags.Length; i++) {
				GameObject gift = prefab (GiftTags [i], GiftTags [i]);
				gift.AddComponent<GiftScript> ().maxSpeed = 2f;
				gift.GetComponent<GiftScript> ().auGift = new AudioClip ("gift");
				Audio (gift, "pickup");
				gift.AddComponent<Rigidbody2D> ();
				Box (gift, 1f, 1f);
				prefabs [GiftFields [i]] = gift;
			}

			// Enemy bullets: one prefab per BulletEnemy tag, a homing shot, the bounce and the web.
			foreach (string tag in EnemyBulletTags) EnemyShot (prefab (tag, tag), 30, 4f);
			// Speed 0 leaves the BulletEnemy with no speed of its own, and the movement settings
			// sit on BulletFaceHunter instead. The prefab is keyed "Homing", the name BossFields
			// uses, but tagged "BulletEnemy", so tag checks treat it as an ordinary enemy bullet.
			GameObject homing = EnemyShot (prefab ("Homing", "BulletEnemy"), 30, 0f);
			BulletFaceHunter face = homing.AddComponent<BulletFaceHunter> ();
			face.maxSpeed = 3f;
			face.rotSpeed = 90f;
			prefabs ["BulletNayLai"] = EnemyShot (prefab ("BulletNayLai", "BulletEnemy"), 10, 4f);
			// The MangNhen prefab has only a box: no body and no script. The spider and the boss
			// field "silkSpider" both point at it.
			Box (prefab ("MangNhen", "MangNhen"), 1.5f, 1.5f);
			// These prefabs get no components. They exist so that Wire can fill any script field
			// with one of these names.
			foreach (string head in new[] { "objectGianCutDau", "objectGianHugeCutDau81", "objectGianHugeCutDau82", "objectGianHugeCutDau83",
				"objectGianHugeCutDau84", "objectGianHugeCutDau85" })
				prefab (head, "GianCutDau");

			// Enemies: the world's regular one, a gift carrier and the world's special ones.
			string path = Paths [world - 1];
			// Health 50 for the regular enemy and 100 for the gift carrier. Both follow the
			// world's path, and world 1's path is "", which falls straight.
			Enemy (prefab ("Minion", "Enemy"), path, 50);
			Enemy (prefab ("GiftMinion", GiftEnemies [(world - 1) % 4]), path, 100);
			// The spider and the mantis always fall straight, whatever the world's path.
			GameObject spider = Enemy (prefab ("Spider", "Enemy"), "", 200);
			EnemySpiderSilk silk = spider.AddComponent<EnemySpiderSilk> ();
			silk.timeSilkMin = 2f;
			silk.timeSilkMax = 4f;
			// The MangNhen prefab has to have been created above first, or this lookup throws
			// KeyNotFoundException.
			silk.silkObject = prefabs ["MangNhen"];
			Enemy (prefab ("Gian2Mang", "EnemyGian2Mang"), path, 150);
			GameObject mantis = Enemy (prefab ("Mantis", "Enemy"), "", 200);
			// A shield child 0.8 below the mantis's centre, with a 1.6-by-0.4 solid box, tagged
			// "ChanDan".
			GameObject shield = Obj ("ChanDan", mantis, "ChanDan", 0, -0.8f);
			Box (shield, 1.6f, 0.4f);
			mantis.AddComponent<EnemyMantis> ().ChanDan = shield;

			// The stage picks a volley name, clamped to the world's last. For world 4 ("4-1 4-4"),
			// stage 1 gives "4-1", and stage 3 gives Min(3, 2) = 2, which is index 1, "4-4".
			string[] names = BossNames [world - 1].Split (' ');
			string bossName = names [Math.Min (stage, names.Length) - 1];
			GameObject boss = Boss (prefab ("Boss", "EnemyHuge"), bossName, prefabs);
			// World 8's second boss is the same build with the tag the scripts tell apart.
			GameObject secondBoss = world == 8 ? Boss (prefab ("BossGian2Mang", "EnemyHugeGian2Mang"), bossName, prefabs) : boss;

			// Wiring runs only after every prefab exists, so each field name can find its target.
			// Only public fields are touched, and the boss's private fields were already filled by
			// Set in Boss.
			foreach (GameObject p in all) Wire (p, prefabs);

			// The scene: the hunter first, so that its Start runs first.
			GameObject canvas = Scenes.Common ();
			// The out value hands the hunter's HunterShoot to this method, so ButtonControl can
			// reuse its labels below.
			BuildHunter (canvas, prefabs, out HunterShoot shoot);
			GameObject managerGame = Obj ("ManagerGame");
			GameManagerOK gameManager = managerGame.AddComponent<GameManagerOK> ();
			MenuScript menu = managerGame.AddComponent<MenuScript> ();
			managerGame.AddComponent<AdFullScreen> ();
			ButtonControl control = managerGame.AddComponent<ButtonControl> ();
			PauseContinue pause = managerGame.AddComponent<PauseContinue> ();
			gameManager.numberLifeLabel = Label (canvas, "Lives");
			gameManager.numberScoreLabel = Label (canvas, "Score");

			// The move buttons have no click handler. Holding is modelled as a pair: onDown starts
			// the move and onUp ends it, which the shell's down and up commands drive.
			GameObject move = Btn (canvas, "MoveLeft", null).gameObject;
			move.GetComponent<Button> ().onDown += control.MoveLeft;
			move.GetComponent<Button> ().onUp += control.MoveLeftUp;
			move = Btn (canvas, "MoveRight", null).gameObject;
			move.GetComponent<Button> ().onDown += control.MoveRight;
			move.GetComponent<Button> ().onUp += control.MoveRightUp;
			Btn (canvas, "Rocket", control.RocketShoot);
			control.btnChosseSpecialFireBall = Btn (canvas, "ChooseFireBall", control.ButtonChosseSpecialFireBallPress);
			control.btnShootSpecialFireBall = Btn (canvas, "ShootFireBall", control.ButtonShootSpecialFireBallPress);
			control.btnChosseSpecialNuclearBomb = Btn (canvas, "ChooseNuclearBomb", control.ButtonChosseSpecialNuclearBombPress);
			control.btnShootSpecialNuclearBomb = Btn (canvas, "ShootNuclearBomb", control.ButtonShootSpecialNuclearBombPress);
			control.btnChosseFireCircleProtect = Btn (canvas, "ChooseFireCircle", control.ButtonChosseFireCircleProtectPress);
			control.btnUseFireCircleProtect = Btn (canvas, "UseFireCircle", control.ButtonUseFireCircleProtectPress);
			control.btnChosseLaserCircleProtect = Btn (canvas, "ChooseLaserCircle", control.ButtonChosseLaserCircleProtectPress);
			control.btnUseLaserCircleProtect = Btn (canvas, "UseLaserCircle", control.ButtonUseLaserCircleProtectPress);
			control.btnChosseLaserShoot = Btn (canvas, "ChooseLaserShoot", control.ButtonChosseLaserShootPress);
			control.btnUseLaserShoot = Btn (canvas, "UseLaserShoot", control.ButtonUseLaserShootPress);
			// ButtonControl gets the very Text objects BuildHunter made, so both scripts write to
			// the same labels. This has to come after BuildHunter.
			control.numberSpecialFireBallLabel = shoot.numberSpecialFireBallLabel;
			control.numberSpecialFireBallLabelLeft = shoot.numberSpecialFireBallLabelLeft;
			control.numberSpecialNuclearBombLabel = shoot.numberSpecialNuclearBombLabel;
			control.numberSpecialNuclearBombLabelLeft = shoot.numberSpecialNuclearBombLabelLeft;
			control.numberFireCircleProtectLabel = shoot.numberFireCircleProtectLabel;
			control.numberFireCircleProtectLabelLeft = shoot.numberFireCircleProtectLabelLeft;
			control.numberLaserCircleProtectLabel = shoot.numberLaserCircleProtectLabel;
			control.numberLaserCircleProtectLabelLeft = shoot.numberLaserCircleProtectLabelLeft;
			control.numberLaserShootLabel = shoot.numberLaserShootLabel;
			control.numberLaserShootLabelLeft = shoot.numberLaserShootLabelLeft;

			pause.btnPause = Btn (canvas, "Pause", pause.Pause);
			pause.btnPlay = Btn (canvas, "Play", pause.ContinuePlay);
			pause.exitText = Btn (canvas, "Exit", pause.ExitPress);
			pause.btnVolume = Btn (canvas, "Volume", pause.Volume);
			pause.btnVolumeCancel = Btn (canvas, "VolumeCancel", pause.VolumeCancel);
			pause.imgPaused = Obj ("ImgPaused", canvas).AddComponent<Image> ();
			GameObject quit = Obj ("QuitMenu", canvas);
			Btn (quit, "Yes", pause.ExitBattle);
			Btn (quit, "No", pause.NoPress);
			// The quit menu is its own Canvas, so disabling that Canvas hides its Yes and No
			// buttons (see Shell.Visible).
			pause.quitMenu = quit.AddComponent<Canvas> ();

			// The result images: their animation events are the presses here.
			GameObject gameOver = Obj ("ImgGameOver", canvas, "ImgGameOver");
			gameOver.AddComponent<GameOver> ();
			// Pressing the image itself sends ReturnLevelMenu to the object's GameOver script. The
			// PlayAgain button joins the image's parts, so it too appears only once the "gameOver"
			// flag is set.
			EndImage (gameOver, "gameOver", () => gameOver.SendMessage ("ReturnLevelMenu"), Btn (gameOver, "PlayAgain", menu.PlayAgain));
			GameObject pass = Obj ("ImgPass", canvas, "ImgPass");
			pass.AddComponent<GamePass> ();
			// The pass image has no extra buttons; its only press sends ReturnPreLevel.
			EndImage (pass, "passLevel", () => pass.SendMessage ("ReturnPreLevel"));

			// Spawners above the screen, with a box as wide as the screen.
			Spawner (prefabs ["Minion"], 4f, 7f);
			// Every level has the regular and gift spawners. Worlds 6, 8 and 10 add their special
			// enemy, and other worlds never spawn the spider, Gian2Mang or mantis.
			Spawner (prefabs ["GiftMinion"], 8f, 12f);
			if (world == 6) Spawner (prefabs ["Spider"], 8f, 12f);
			if (world == 8) Spawner (prefabs ["Gian2Mang"], 6f, 9f);
			if (world == 10) Spawner (prefabs ["Mantis"], 6f, 9f);
			// Only the second spawner (i == 1) takes secondBoss, so in a three-boss level such as
			// "Level2-5" spawners 1 and 3 share the first build. Outside world 8, secondBoss is
			// the same prefab as boss. Spawners sit at y 11, just above the top edge at 10.
			for (int i = 0; i < Bosses (levelName); i++) {
				GameObject spawner = Obj ("SpawnerHugeEnemy" + (i + 1), null, null, 0, 11);
				Box (spawner, 2 * HalfWidth, 1f, true);
				spawner.AddComponent<SpawnerHugeEnemy> ().hugeEnemy = i == 1 ? secondBoss : boss;
			}
			// A 1-by-1 trigger at (2, 0) with no script; only its tag marks it.
			Box (Obj ("GiftStarLucky", null, "GiftStarLucky", 2, 0), 1f, 1f, true);
		}

		/// <summary>
		/// The hunter stands at y -6. It reads the prefabs by key, so this has to run after the
		/// table is filled; a missing key throws KeyNotFoundException.
		/// </summary>
		static void BuildHunter (GameObject canvas, Dictionary<string, GameObject> prefabs, out HunterShoot shoot) {
			GameObject go = Obj ("Hunter", null, "Hunter", 0, -6);
			Hunter hunter = go.AddComponent<Hunter> ();
			shoot = go.AddComponent<HunterShoot> ();
			go.AddComponent<HunterMove> ();
			go.AddComponent<Rigidbody2D> ();
			Box (go, 1f, 1f);
			hunter.bullet = prefabs ["bullet"];
			hunter.bulletFire = prefabs ["bulletFire"];
			hunter.rocketBullet = prefabs ["rocketBullet"];
			hunter.nuclearBomb = prefabs ["nuclearBomb"];
			hunter.speedShoot = 0.9f;
			hunter.timeLoadRocket = 12f;
			hunter.animEffectLoadRocket = Obj ("EffectLoadRocket", go).AddComponent<Animator> ();
			shoot.fireBall = prefabs ["SpecialFireBall"];
			Obj ("GunLeft", go, null, -0.6f, 0.3f);
			Obj ("GunRight", go, null, 0.6f, 0.3f);
			Box (Obj ("FireCircleProtect", go, "FireCircleProtect"), 3f, 3f);
			Box (Obj ("LaserCircleProtect", go, "LaserCircleProtect"), 3f, 3f);
			GameObject laser = Obj ("ShootLaser", go, "ShootLaser");
			// The laser box is 0.6 wide and 16 high with its centre 8.5 above the hunter, so it
			// spans 0.5 to 16.5 above it. From y -6 that is -5.5 to 10.5 in the world, past the
			// top edge at 10.
			Box (laser, 0.6f, 16f, true, 8.5f);
			laser.AddComponent<ShootingLaser> ().damage = 20;
			// The laser is a scene child, not a prefab in the wired list, so its ShootingLaser
			// fields are wired here on their own.
			Wire (laser, prefabs);

			shoot.numberRocketLabel = Label (canvas, "Rockets");
			shoot.numberSpecialFireBallLabel = Label (canvas, "FireBallCount");
			shoot.numberSpecialFireBallLabelLeft = Label (canvas, "FireBallLeft");
			shoot.numberSpecialNuclearBombLabel = Label (canvas, "NuclearBombCount");
			shoot.numberSpecialNuclearBombLabelLeft = Label (canvas, "NuclearBombLeft");
			shoot.numberFireCircleProtectLabel = Label (canvas, "FireCircleCount");
			shoot.numberFireCircleProtectLabelLeft = Label (canvas, "FireCircleLeft");
			shoot.numberLaserCircleProtectLabel = Label (canvas, "LaserCircleCount");
			shoot.numberLaserCircleProtectLabelLeft = Label (canvas, "LaserCircleLeft");
			shoot.numberLaserShootLabel = Label (canvas, "LaserShootCount");
			shoot.numberLaserShootLabelLeft = Label (canvas, "LaserShootLeft");
		}

		/// <summary>
		/// The levelName parameter carries the volley name chosen in Build. Each BossFields row
		/// sets a field (which may be private) to the prefab under the row's key. An unknown key
		/// throws KeyNotFoundException, and an unknown field throws NullReferenceException in
		/// Kit.Set.
		/// </summary>
		static GameObject Boss (GameObject go, string levelName, Dictionary<string, GameObject> prefabs) {
			EnemyE_Huge_LV1 huge = go.AddComponent<EnemyE_Huge_LV1> ();
			huge.enemySpeed = 1.5f;
			huge.levelName = levelName;
			for (int i = 0; i < BossFields.GetLength (0); i++) Set (huge, BossFields [i, 0], prefabs [BossFields [i, 1]]);
			// The boss's body is 3 by 2 with 400 health, against 1 by 1 and 50 to 200 for ordinary
			// enemies.
			Body (go, 3f, 2f, 400);
			return go;
		}

		/// <summary>An end image stands for its end animation: it shows, and it and its buttons can be
		/// pressed, only once GameManagerOK has set its Animator flag.</summary>
		static void EndImage (GameObject go, string flag, Action press, params Button[] buttons) {
			// The Animator is added first because EndAnimation.Update reads it every frame.
			go.AddComponent<Animator> ();
			Button button = go.AddComponent<Button> ();
			button.onClick += press;
			EndAnimation animation = go.AddComponent<EndAnimation> ();
			animation.flag = flag;
			// The parts are the image's own button, a new Image and any extra buttons, in that
			// order. All start disabled, so nothing shows or can be pressed before the flag is
			// set.
			animation.parts = new Behaviour[] { button, go.AddComponent<Image> () }.Concat (buttons).ToArray ();
			foreach (Behaviour part in animation.parts) part.enabled = false;
		}

		static GameObject Shot (GameObject go, int damage, float speed, bool fire) {
			Bullet bullet = go.AddComponent<Bullet> ();
			bullet.damage = damage;
			bullet.maxBulletSpeed = speed;
			bullet.fireBullet = fire;
			bullet.auBullet = new AudioClip ("shoot");
			go.AddComponent<AudioSource> ();
			go.AddComponent<Rigidbody2D> ();
			// Hunter shots use a solid 0.3-by-0.6 box and an AudioSource for their shot clip.
			Box (go, 0.3f, 0.6f);
			return go;
		}

		static GameObject Explosion (GameObject go, float w, float h) {
			go.AddComponent<EffectExplosiveBullet> ();
			// Only explosions with a positive width get a body and a box. The zero-size effects
			// above touch nothing.
			if (w > 0) {
				go.AddComponent<Rigidbody2D> ();
				Box (go, w, h);
			}
			return go;
		}

		static GameObject EnemyShot (GameObject go, int damage, float speed) {
			BulletEnemy shot = go.AddComponent<BulletEnemy> ();
			shot.damage = damage;
			shot.maxBulletSpeed = speed;
			// The same bulletCrossX of 0.03 is used for every enemy bullet, whatever its tag.
			shot.bulletCrossX = 0.03f;
			go.AddComponent<Rigidbody2D> ();
			Box (go, 0.4f, 0.4f);
			return go;
		}

		/// <summary>What every enemy and boss has: a body, a box, a sound and a HealthBar child.</summary>
		static void Body (GameObject go, float w, float h, float health) {
			Audio (go, "enemyOut");
			go.AddComponent<Rigidbody2D> ();
			Box (go, w, h);
			// The bar sits 0.2 above the box's top edge: at 0.7 for a 1-high enemy and at 1.2 for
			// the 2-high boss. Its 0.1 y scale flattens it.
			GameObject bar = Obj ("HealthBar", go, null, 0, h / 2 + 0.2f);
			bar.transform.localScale = new Vector3 (1, 0.1f, 1);
			HealthBar healthBar = bar.AddComponent<HealthBar> ();
			// Every enemy starts at full health.
			healthBar.maxHealth = healthBar.currentHealth = health;
		}

		static GameObject Enemy (GameObject go, string path, float health) {
			Enemy enemy = go.AddComponent<Enemy> ();
			enemy.enemySpeed = 2f;
			enemy.typeRoadEnemy = path;
			// Only the "RuoiLuon" and "NhangLuon" paths get 0.15. Every other path, the straight
			// "" included, gets 1.5.
			enemy.speedCheo = path == "RuoiLuon" || path == "NhangLuon" ? 0.15f : 1.5f;
			Body (go, 1f, 1f, health);
			return go;
		}

		static void Spawner (GameObject enemy, float min, float max) {
			GameObject go = Obj ("Spawner" + enemy.name, null, null, 0, 11);
			Box (go, 2 * HalfWidth, 1f, true);
			SpawnerEnemy spawner = go.AddComponent<SpawnerEnemy> ();
			// Set reaches the "enemy" field whether or not it is public.
			Set (spawner, "enemy", enemy);
			spawner.timeSpawnerMin = min;
			spawner.timeSpawnerMax = max;
		}
	}

	/// <summary>Plays an end image's animation: shows its parts once its Animator flag is set.</summary>
	class EndAnimation : MonoBehaviour {
		/// <summary>
		/// The Animator bool to watch, and the behaviours to enable while it is true.
		/// </summary>
		public string flag;
		public Behaviour[] parts;

		void Update () {
			// This runs every frame, so clearing the flag hides the parts again; nothing latches
			// them on.
			bool shown = GetComponent<Animator> ().GetBool (flag);
			foreach (Behaviour part in parts) part.enabled = shown;
		}
	}
}
