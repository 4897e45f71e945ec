/*
 * Moves a player shot straight up each frame and resolves what it hits, through both the physics
 * collision callback and the trigger callback. On an enemy tag it subtracts damage from the
 * enemy's HealthBar child. At zero health or below it spawns death effects, adds score and level
 * progress to the shared GameManagerOK, may drop a random gift chosen by tag, and destroys the
 * enemy. In the collision path rockets and nuclear bombs only explode on contact, while web and
 * blocker tags break or deflect the shot. Start must run first, because it finds the manager and
 * settles the damage.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

	public int damage;
	public float maxBulletSpeed = 5f;
	/// <summary>
	/// Reused every frame as the new position. Its z is never assigned, so it stays 0 and every
	/// move puts the shot at z = 0.
	/// </summary>
	private Vector3 posNew;
	public GameObject giftBonusGold;
	public GameObject giftBonusHeart;
	public GameObject giftBonusFireBall;
	public GameObject giftBonusNuclearBomb;
	public GameObject giftFastGunLeft;
	public GameObject giftFastGunRight;
	public GameObject giftFastGunDouble;
	public GameObject giftFastFireCircleProtect;
	public GameObject giftFastLaserCircleProtect;
	public GameObject giftFireBullet;
	public GameObject giftLaserShoot;
	/// <summary>
	/// When true, the shot survives hitting an ordinary enemy and keeps flying through; huge
	/// enemies still stop it.
	/// </summary>
	public bool fireBullet;
	public GameObject objectGianCutDau;
	public GameObject objectGianHugeCutDau81;
	public GameObject objectGianHugeCutDau82;
	public GameObject objectGianHugeCutDau83;
	public GameObject objectGianHugeCutDau84;
	public GameObject objectGianHugeCutDau85;
	public GameObject BulletNayLai;
	/// <summary>
	/// Found by name in Start and used to record score and level progress when an enemy is killed.
	/// </summary>
	private GameManagerOK gameManager;
	public AudioSource audiosrc; 
	public AudioClip auBullet;// hieu ung am thanh 
	public GameObject explosiveRocket;
	public GameObject explosiveNuclearBomb;
	public GameObject explosiveEnemyDie;
	public GameObject explosiveBullet;
	public GameObject explosiveHugeEnemy;


	void Start () {
		audiosrc = gameObject.GetComponent<AudioSource>();
		// Played once at volume 0.2 when the shot spawns; it needs an AudioSource on the same
		// object.
		audiosrc.PlayOneShot(auBullet, 0.2F);
		// Needs an object named ManagerGame in the scene; without one the lookup returns null and
		// the GetComponent call on the next line throws.
		GameObject managerGame = GameObject.Find("ManagerGame");
		gameManager = managerGame.GetComponent<GameManagerOK>();
		// On the listed levels the inspector damage of the gun's shots is stored in PlayerPrefs; on
		// any other level every shot takes the stored value instead, so its own damage field is
		// ignored there. Rockets and bombs store nothing, so they never change the gun's damage.
		if (Application.loadedLevelName == "Level1" || 
		    Application.loadedLevelName == "Level2" || 
		    Application.loadedLevelName == "Level3" || 
		    Application.loadedLevelName == "Level4" || 
		    Application.loadedLevelName == "Level5" ||
		    Application.loadedLevelName == "Level6" ||
		    Application.loadedLevelName == "Level7" ||
		    Application.loadedLevelName == "Level8" ||
		    Application.loadedLevelName == "Level9" ||
		    Application.loadedLevelName == "Level10"){
			if (gameObject.tag != "RocketBullet" && gameObject.tag != "SpecialNuclearBomb"){
				PlayerPrefs.SetInt("numberDamageBullet", damage);
			}
		}else{
			damage = PlayerPrefs.GetInt("numberDamageBullet");
		}

	}
	

	void Update () {
		Vector3 posTemp = transform.position;
		// Distance per frame, scaled by frame time so speed is in units per second; at 5 units per
		// second and 60 frames a second the shot climbs about 0.083 per frame.
		float bulletSpeed = maxBulletSpeed * Time.deltaTime;
		posNew.x = posTemp.x;
		posNew.y = posTemp.y + bulletSpeed;
		transform.position = posNew;

		// Compares against the camera's half-height, which is the top edge of the view only when
		// the camera is centred at y = 0.
		if (posNew.y > Camera.main.orthographicSize){
			Destroy(gameObject);	
		}
		
	}

	void OnCollisionEnter2D (Collision2D other){
	
		// A rocket explodes on any enemy tag and returns at once, so in this path it deals no
		// damage of its own and causes no score, drop or kill.
		if (gameObject.tag == "RocketBullet"){
			if (other.gameObject.tag == "Enemy" ||other.gameObject.tag == "EnemyHuge" ||other.gameObject.tag == "EnemySpecialBonus" || other.gameObject.tag == "EnemyButterFlyFastGift" || other.gameObject.tag == "EnemySpiderRedFastGift" || other.gameObject.tag == "EnemyAntRedFastGift" || other.gameObject.tag == "EnemyGian2Mang" ||other.gameObject.tag == "EnemyHugeGian2Mang"){
				Instantiate (explosiveRocket,gameObject.transform.position, gameObject.transform.localRotation);//hien effect no
				Destroy(gameObject);
				return;
			}
		}

		if (gameObject.tag == "SpecialNuclearBomb"){
			// The same enemy list as the rocket's.
			if (other.gameObject.tag == "Enemy" ||other.gameObject.tag == "EnemyHuge" ||other.gameObject.tag == "EnemySpecialBonus" || other.gameObject.tag == "EnemyButterFlyFastGift" || other.gameObject.tag == "EnemySpiderRedFastGift" || other.gameObject.tag == "EnemyAntRedFastGift" || other.gameObject.tag == "EnemyGian2Mang" ||other.gameObject.tag == "EnemyHugeGian2Mang"){
				Instantiate (explosiveNuclearBomb,gameObject.transform.position, gameObject.transform.localRotation);//hien effect no
				Destroy(gameObject);
				return;
			}
		}

		// For ordinary shots the enemy must have a direct child named HealthBar carrying a
		// HealthBar component, or the lookups below fail.
		if (other.gameObject.tag == "Enemy" || 
		    other.gameObject.tag == "EnemyHuge" ||
		    other.gameObject.tag == "EnemySpecialBonus" ||
		    other.gameObject.tag == "EnemyButterFlyFastGift" ||
		    other.gameObject.tag == "EnemySpiderRedFastGift"||
		    other.gameObject.tag == "EnemyAntRedFastGift" ||
		    other.gameObject.tag == "EnemyGian2Mang" ||
		    other.gameObject.tag == "EnemyHugeGian2Mang")
		{
			Transform healthBar = other.transform.Find ("HealthBar");
			HealthBar healthObject = healthBar.gameObject.GetComponent<HealthBar>();
			// Negative damage is clamped to 0 so a hit never heals. For example, health 3 hit by
			// damage 5 drops to -2 and counts as a kill.
			healthObject.currentHealth -= Mathf.Max (damage, 0);
			if(healthObject.currentHealth <= 0){
				if (other.gameObject.tag == "EnemyHuge"){
					Instantiate (explosiveHugeEnemy ,other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien effect no
				}
				if (other.gameObject.tag == "EnemyHugeGian2Mang"){
					// The head prefab is picked by exact scene name; on any other scene only the
					// explosion below is spawned.
					if (Application.loadedLevelName == "Level8"){
						Instantiate (objectGianHugeCutDau81, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien cai dau gian vaxo3 
					}
					if (Application.loadedLevelName == "Level8-2"){
						Instantiate (objectGianHugeCutDau82, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien cai dau gian vaxo3 
					}
					if (Application.loadedLevelName == "Level8-3"){
						Instantiate (objectGianHugeCutDau83, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien cai dau gian vaxo3 
					}
					if (Application.loadedLevelName == "Level8-4"){
						Instantiate (objectGianHugeCutDau84, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien cai dau gian vaxo3 
					}
					if (Application.loadedLevelName == "Level8-5"){
						Instantiate (objectGianHugeCutDau85, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien cai dau gian vaxo3 
					}
					Instantiate (explosiveHugeEnemy ,other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien effect no
				}else{
					Instantiate (explosiveEnemyDie ,other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien effect no
				}
				// Score grows by the enemy's full maximum health, not by the damage dealt, and the
				// int cast drops any fraction.
				gameManager.NumberScore += (int)(other.gameObject.transform.GetComponentInChildren<HealthBar>().maxHealth);
				if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang"){
					// Only the two huge tags count toward the level's pass condition.
					gameManager.countConditionPassForLevel++;
				}
				if (other.gameObject.tag == "EnemySpecialBonus"){
					Vector2 posGift = other.transform.position;
					posGift.y ++;
					// Range with int bounds excludes the upper one, so this draws 1 to 15: gold
					// 9/15, heart 3/15, fireball 2/15, nuclear bomb 1/15. The gift appears one
					// unit above the enemy.
					int numberRandomGift = Random.Range(1,16);
					if ( numberRandomGift <= 9){
						Instantiate(giftBonusGold, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 10 || numberRandomGift == 11 || numberRandomGift == 12){
						Instantiate(giftBonusHeart, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 13 || numberRandomGift == 14){
						Instantiate(giftBonusFireBall, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 15){
						Instantiate(giftBonusNuclearBomb, posGift, Quaternion.identity);
					}
				}
				if (other.gameObject.tag == "EnemyButterFlyFastGift"){
					Vector2 posGift = other.transform.position;
					posGift.y ++;
					// Draws 1 to 7: left gun 2/7, right gun 2/7, and double gun, fire circle and
					// laser circle 1/7 each, all turned like this shot.
					int numberRandomGift = Random.Range(1,8);
					if (numberRandomGift ==1 || numberRandomGift == 2){
						Instantiate(giftFastGunLeft, posGift,transform.localRotation);
					}
					if (numberRandomGift ==3 || numberRandomGift == 4){
						Instantiate(giftFastGunRight,posGift, transform.localRotation);
					}
					if (numberRandomGift ==5){
						Instantiate(giftFastGunDouble,posGift, transform.localRotation);
					}
					if (numberRandomGift ==6){
						Instantiate(giftFastFireCircleProtect,posGift, transform.localRotation);
					}
					if (numberRandomGift ==7){
						Instantiate(giftFastLaserCircleProtect, posGift, transform.localRotation);
					}
				}
				if (other.gameObject.tag == "EnemySpiderRedFastGift"){
					Vector2 posGift = other.transform.position;
					posGift.y ++;
					// Draws 1 to 7, and values 4 to 7 give the fire bullet, so its odds are 4/7.
					// The trigger path maps 4 to a heart instead, which makes its fire bullet odds
					// 3/7.
					int numberRandomGift = Random.Range(1,8);
					if (numberRandomGift == 1 ){
						Instantiate (giftBonusFireBall, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 2 ){
						Instantiate (giftBonusHeart, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 3 ){
						Instantiate (giftBonusGold, posGift, Quaternion.identity);
					}
					if (numberRandomGift >= 4){
						Instantiate(giftFireBullet, posGift, transform.localRotation);
					}
				}

				if (other.gameObject.tag == "EnemyAntRedFastGift"){
					// Unlike the other drops, this one is placed above the shot's position, not
					// above the enemy's.
					Vector2 posGift = transform.position;
					posGift.y ++;
					// Draws 1 to 7: fireball 1/7, heart 1/7, fire bullet 3/7, laser shot 2/7.
					int numberRandomGift = Random.Range(1,8);
					if (numberRandomGift == 1 ){
						Instantiate (giftBonusFireBall, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 2 ){
						Instantiate (giftBonusHeart, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 3 || numberRandomGift == 4 || numberRandomGift == 5 ){
						Instantiate(giftFireBullet, posGift, transform.localRotation);
					}
					if (numberRandomGift >= 6){
						Instantiate(giftLaserShoot, posGift, transform.localRotation);
					}
				}
				if (other.gameObject.tag == "EnemyGian2Mang"){
					// The head is placed at the shot's position, not at the enemy's.
					Instantiate (objectGianCutDau, gameObject.transform.position, gameObject.transform.localRotation);//hien cai dau gian vaxo3 
				}
				// Destroy is deferred to the end of the frame, so the enemy's tag and transform
				// stay readable for the rest of this method.
				Destroy(other.transform.gameObject);
				
			}
			// Spawned on every enemy hit, whether or not the hit killed.
			Instantiate (explosiveBullet,gameObject.transform.position, gameObject.transform.localRotation);

			if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang"){
				Destroy(gameObject);
			}else{
					if (!fireBullet) {
						Destroy(gameObject);
					}
			}

		}

		// Rockets and bombs reach here only on non-enemy tags. On a web or blocker they explode
		// and return, so they neither break the web nor spawn the deflected shot.
		if (gameObject.tag == "RocketBullet"){
			if (other.gameObject.tag == "MangNhen" || other.gameObject.tag == "ChanDan"){
				Instantiate (explosiveRocket,gameObject.transform.position, gameObject.transform.localRotation);//hien effect no
				Destroy(gameObject);
				return;
			}
		}

		if (gameObject.tag == "SpecialNuclearBomb"){
			if (other.gameObject.tag == "MangNhen" || other.gameObject.tag == "ChanDan"){
				Instantiate (explosiveNuclearBomb,gameObject.transform.position, gameObject.transform.localRotation);//hien effect no
				Destroy(gameObject);
				return;
			}
		}

		// Destroy on this shot is deferred, so after an enemy hit the method still runs these
		// checks, which then match nothing.
		if (other.gameObject.tag == "MangNhen" || other.gameObject.tag == "ChanDan"){
			if (other.gameObject.tag == "MangNhen"){
				Destroy (other.transform.gameObject);//vo cai Mang Nhen
				// Reads the web's position after its Destroy call; this works because destruction
				// waits until the frame ends.
				Instantiate (explosiveEnemyDie, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien effect no
				Destroy (gameObject);
			}
			if (other.gameObject.tag == "ChanDan"){
				Instantiate (explosiveBullet,gameObject.transform.position, gameObject.transform.localRotation);//hien effect no
				// The deflected prefab spawns where this shot was, with its rotation, and then
				// this shot is removed.
				Instantiate(BulletNayLai, gameObject.transform.position, gameObject.transform.localRotation);// luong phat ra 2 vien dan chay sang 2 ben
				Destroy (gameObject);
			}
			Debug.Log ("Va Cham Chan Dan");
		}
	
	}

	/// <summary>
	/// Trigger counterpart of the collision handler. Rockets and bombs get no early explosion here
	/// and take the same damage path as ordinary shots. No heads are spawned, and
	/// EnemyHugeGian2Mang gets the ordinary death effect.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.tag == "Enemy" || 
		    other.gameObject.tag == "EnemyHuge" ||
		    other.gameObject.tag == "EnemyGian2Mang" ||
		    other.gameObject.tag == "EnemyHugeGian2Mang" ||
		    other.gameObject.tag == "EnemyAntRedFastGift" ||
		    other.gameObject.tag == "EnemySpecialBonus" ||
		    other.gameObject.tag == "EnemyButterFlyFastGift" ||
		    other.gameObject.tag == "EnemySpiderRedFastGift")
		{
			Transform healthBar = other.transform.Find ("HealthBar");
			HealthBar healthObject = healthBar.gameObject.GetComponent<HealthBar>();
			healthObject.currentHealth -= Mathf.Max (damage, 0);
			if (healthObject.currentHealth <= 0){
				if (other.gameObject.tag == "EnemyHuge"){
					Instantiate (explosiveHugeEnemy ,other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien effect no

				}else{
					Instantiate (explosiveEnemyDie, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien effect no
				}
				gameManager.NumberScore += (int)(other.gameObject.transform.GetComponentInChildren<HealthBar>().maxHealth);
				if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang"){
					gameManager.countConditionPassForLevel++;
				}
				if (other.gameObject.tag == "EnemySpecialBonus"){
					Vector2 posGift = other.transform.position;
					posGift.y ++;
					int numberRandomGift = Random.Range(1,16);
					if ( numberRandomGift <= 9){
						Instantiate(giftBonusGold, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 10 || numberRandomGift == 11 || numberRandomGift == 12){
						Instantiate(giftBonusHeart, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 13 || numberRandomGift == 14){
						Instantiate(giftBonusFireBall, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 15){
						Instantiate(giftBonusNuclearBomb, posGift, Quaternion.identity);
					}
				}
				if (other.gameObject.tag == "EnemyButterFlyFastGift"){
					Vector2 posGift =other.transform.position;
					posGift.y ++;
					int numberRandomGift = Random.Range(1,8);
					if (numberRandomGift ==1 || numberRandomGift == 2){
						Instantiate(giftFastGunLeft, posGift,transform.localRotation);
					}
					if (numberRandomGift ==3 || numberRandomGift == 4){
						Instantiate(giftFastGunRight,posGift, transform.localRotation);
					}
					if (numberRandomGift ==5){
						Instantiate(giftFastGunDouble,posGift, transform.localRotation);
					}
					if (numberRandomGift ==6){
						Instantiate(giftFastFireCircleProtect,posGift, transform.localRotation);
					}
					if (numberRandomGift ==7){
						Instantiate(giftFastLaserCircleProtect, posGift, transform.localRotation);
					}
				}

				if (other.gameObject.tag == "EnemySpiderRedFastGift"){
					Vector2 posGift =other.transform.position;
					posGift.y ++;
					int numberRandomGift = Random.Range(1,8);
					if (numberRandomGift == 1 ){
						Instantiate (giftBonusFireBall, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 2 ){
						Instantiate (giftBonusHeart, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 3 ){
						Instantiate (giftBonusGold, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 4 ){
						Instantiate (giftBonusHeart, posGift, Quaternion.identity);
					}
					if (numberRandomGift >= 5){
						Instantiate(giftFireBullet, posGift, transform.localRotation);
					}
				}

				if (other.gameObject.tag == "EnemyAntRedFastGift"){
					Vector2 posGift = transform.position;
					posGift.y ++;
					int numberRandomGift = Random.Range(1,8);
					if (numberRandomGift == 1 ){
						Instantiate (giftBonusFireBall, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 2 ){
						Instantiate (giftBonusHeart, posGift, Quaternion.identity);
					}
					if (numberRandomGift == 3 || numberRandomGift == 4 || numberRandomGift == 5 ){
						Instantiate(giftFireBullet, posGift, transform.localRotation);
					}
					if (numberRandomGift >= 6){
						Instantiate(giftLaserShoot, posGift, transform.localRotation);
					}
				}
				Destroy(other.transform.gameObject);

			}
			Instantiate (explosiveBullet,gameObject.transform.position, gameObject.transform.localRotation);
			// Both huge tags stop the shot, as in the collision path.
			if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang"){
				Destroy(gameObject);
			}else{
				if (!fireBullet) {
					Destroy(gameObject);
				}
			}
		}
		if (other.gameObject.tag == "MangNhen"){
			Destroy (other.transform.gameObject);//vo cai Mang Nhen
			Instantiate (explosiveEnemyDie, other.gameObject.transform.position, other.gameObject.transform.localRotation);//hien effect no
			// Unlike the collision path, a web hit through the trigger also spawns the shot's
			// impact effect.
			Instantiate (explosiveBullet,gameObject.transform.position, gameObject.transform.localRotation);
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "ChanDan"){
			Instantiate (explosiveBullet,gameObject.transform.position, gameObject.transform.localRotation);
			Instantiate(BulletNayLai, gameObject.transform.position, gameObject.transform.localRotation);// luong phat ra 2 vien dan chay sang 2 ben
			Debug.Log ("Va Cham Chan Dan Trigger");
			Destroy(gameObject);
		}

		if(other.gameObject.tag ==  "GiftStarLucky"){
			Vector2 posGift = transform.position;
			posGift.y = posGift.y + 0.5f;
			// Draws 1 to 16, out of which nuclear bomb gets 1, fireball 2, laser shot 1, fire
			// bullet 2, double gun 2, right gun 3, left gun 3, fire circle 1 and laser circle 1.
			// The gift appears 0.5 above the shot.
			int numberRandomGift = Random.Range(1,17);
			if (numberRandomGift ==1){
				Instantiate(giftBonusNuclearBomb, posGift, Quaternion.identity);
			}
			if (numberRandomGift ==2 || numberRandomGift == 3){
				Instantiate(giftBonusFireBall, posGift, Quaternion.identity);
			}
			if (numberRandomGift ==4){
				Instantiate(giftLaserShoot, posGift,transform.localRotation);
			}
			if (numberRandomGift ==5 || numberRandomGift == 6){
				Instantiate(giftFireBullet, posGift, transform.localRotation);
			}
			if (numberRandomGift ==7 || numberRandomGift == 8){
				Instantiate(giftFastGunDouble,posGift, transform.localRotation);
			}
			if (numberRandomGift ==9 || numberRandomGift == 10 || numberRandomGift == 11){
				Instantiate(giftFastGunRight,posGift, transform.localRotation);
			}
			if (numberRandomGift ==12 || numberRandomGift == 13 || numberRandomGift == 14){
				Instantiate(giftFastGunLeft,posGift, transform.localRotation);
			}
			if (numberRandomGift ==15){
				Instantiate(giftFastFireCircleProtect,posGift, Quaternion.identity);
			}
			if (numberRandomGift ==16){
				Instantiate(giftFastLaserCircleProtect, posGift, Quaternion.identity);
			}
			// Only the star is removed, and the shot keeps flying.
			Destroy(other.gameObject);
		}
		
	}
	
}
