/*
 * Runs a short-lived projectile or explosion object whose behaviour depends on its GameObject tag.
 * Rocket, nuclear bomb and the other explosion tags remove themselves when a timer runs out, and a
 * special fireball rises until it reaches y 8. When one of these hits a listed enemy by collision
 * or trigger, it subtracts damage from the enemy's child HealthBar. At zero or below it spawns a
 * death effect, adds the enemy's maxHealth to the score of the GameManagerOK found in Start, may
 * spawn boss remains or a random gift, and then destroys the enemy. The same kill-and-drop
 * sequence is written out in three handlers, so any change to scoring or drops has to be repeated
 * in each.
 */
using UnityEngine;

public class EffectExplosiveBullet : MonoBehaviour 
{
	/// <summary>
	/// Found by name in Start; the kill paths add score through it and, for huge enemies, raise its
	/// level-pass counter.
	/// </summary>
	private GameManagerOK gameManager;


	//case boss enemy himself die drop out a gif or his head cut off in level 8
	//[level 8]
	public GameObject giftBonusHeart;
	/// <summary>
	/// Like every prefab field below, these are only assigned in the Inspector; the kill and
	/// lucky-star paths instantiate one of them per drop, chosen at random.
	/// </summary>
	public GameObject giftBonusGold;
	public GameObject giftBonusFireBall;
	public GameObject giftBonusNuclearBomb;

	//--------------------------
	public GameObject giftFastGunLeft;
	public GameObject giftFastGunRight;
	public GameObject giftFastGunDouble;
	public GameObject giftFastFireCircleProtect;
	public GameObject giftFastLaserCircleProtect;
	public GameObject giftFireBullet;
	public GameObject giftLaserShoot;
	/// <summary>
	/// Spawned when an EnemyGian2Mang dies, at this projectile's position and rotation rather than
	/// the enemy's.
	/// </summary>
	public GameObject objectGianCutDau; //[level 8]

	/// <summary>
	/// Boss remains chosen by the loaded scene name: "Level8" spawns the 81 object and "Level8-2"
	/// to "Level8-5" spawn the matching others; in any other scene none of them appears.
	/// </summary>
	public GameObject objectGianHugeCutDau81; //[level 8-1]
	public GameObject objectGianHugeCutDau82; //[level 8-2]
	public GameObject objectGianHugeCutDau83; //[level 8-3]
	public GameObject objectGianHugeCutDau84; //[level 8-4]
	public GameObject objectGianHugeCutDau85; //[level 8-5]

	/// <summary>
	/// Scratch positions for the fireball's upward move in Update; posNew.z is never assigned, so
	/// the moved fireball sits at z 0.
	/// </summary>
	Vector3 posPresent;
	Vector3 posNew;
	//--------------------------

	private GameObject explosiveEnemyDie;
	/// <summary>
	/// Extra explosion spawned on top of the normal death effect whenever an EnemyHuge or
	/// EnemyHugeGian2Mang dies; the normal effect, in the private field above, is loaded from
	/// Resources in Start.
	/// </summary>
	public GameObject explosiveHugeEnemy;

	/// <summary>
	/// Seconds of life for the explosion tags checked in Update; it is reduced by frame time, so
	/// 0.5 lasts about half a second at any frame rate, and the fireball ignores it.
	/// </summary>
	public float timer = 0.5f;

	/// <summary>
	/// Default rocket damage; on the first stage of each world it stays at this value, on later
	/// stages Start replaces it from PlayerPrefs.
	/// </summary>
	public int damageRocket = 150;	//use for defence gift or money purchase

	/// <summary>
	/// Runs before the first Update: caches the manager, settles damageRocket from the scene name
	/// and loads the death effect every kill path instantiates.
	/// </summary>
	void Start () 
	{
		GameObject manager = GameObject.Find ("ManagerGame");
		// GameObject.Find returns null when no object is named ManagerGame, and this line then
		// throws, so the rest of Start never runs.
		gameManager		   = manager.GetComponent<GameManagerOK> ();

		// The first stage of each world (Level1 to Level10) resets the stored rocket damage to 150
		// and keeps the field as set; any other level reads the stored value, which is 0 if the
		// key was never written.
		if (
			Application.loadedLevelName == "Level1" ||
			Application.loadedLevelName == "Level2" ||
			Application.loadedLevelName == "Level3" ||
			Application.loadedLevelName == "Level4" ||
			Application.loadedLevelName == "Level5" ||
			Application.loadedLevelName == "Level6" ||
			Application.loadedLevelName == "Level7" ||
			Application.loadedLevelName == "Level8" ||
			Application.loadedLevelName == "Level9" ||
			Application.loadedLevelName == "Level10" ) 
		{
			PlayerPrefs.SetInt ("numberDamageRocket", 150);
		}
		else 
		{
			// With the key unset this reads 0, and because damage is clamped at 0 a rocket then
			// removes no health.
			damageRocket = PlayerPrefs.GetInt ("numberDamageRocket");
		}

		// Resources.Load gives null if no EffectEnemyDie asset lies under a Resources folder, and
		// the as cast also gives null if the asset is not a GameObject.
		explosiveEnemyDie = Resources.Load ("EffectEnemyDie") as GameObject;
	}

	void Update () 
	{
		timer -= Time.deltaTime;

		// Only these five tags expire here; an object with any other tag, the fireball included,
		// is never removed by the timer.
		if (timer <= 0f)  //kind of the time the earth surface explosive
		{
			if (gameObject.tag == "ExplosiveRocket")
			{
				Destroy (gameObject);
			}

			if (gameObject.tag == "ExplosiveNuclearBomb")
			{
				Destroy (gameObject);
			}

			if (gameObject.tag == "EffectEnemyDie") 
			{
				Destroy (gameObject);
			}

			if (gameObject.tag == "ExplosiveBullet") //use for bullet of remote control
			{
				Destroy (gameObject);
			}

			if (gameObject.tag == "ExplosiveHugeEnemy") 
			{
				Destroy (gameObject);
			}
		}

		if (gameObject.tag == "SpecialFireBall") 
		{
			// Moves straight up at 3.5 units per second scaled by frame time, about 0.058 units a
			// frame at 60 fps, keeping x unchanged.
			posPresent = transform.position;

			float speedFireBallStar = 3.5f;
			speedFireBallStar = speedFireBallStar * Time.deltaTime;
			posNew.x = posPresent.x;
			posNew.y = posPresent.y + speedFireBallStar;
			transform.position = posNew;

			// Reaching y 8 is the fireball's only end in this script; hitting enemies does not
			// consume it.
			if (gameObject.transform.position.y >= 8f) 
			{
				Destroy (gameObject);
			}
		}
	}

	/// <summary>
	/// Only the rocket, nuclear bomb and fireball tags react, and the projectile is left alive
	/// after a hit, so it can damage several enemies in turn.
	/// </summary>
	void OnCollisionEnter2D (Collision2D other)
	{
		if (gameObject.tag == "ExplosiveRocket" || 
			gameObject.tag == "ExplosiveNuclearBomb" ||
			gameObject.tag == "SpecialFireBall" )
		{
			if (other.gameObject.tag == "Enemy" || 
				other.gameObject.tag == "EnemyHuge" || 
				other.gameObject.tag == "EnemySpecialBonus" ||
				other.gameObject.tag == "EnemyButterFlyFastGift" ||	
				other.gameObject.tag == "EnemySpiderRedFastGift" || 
				other.gameObject.tag == "EnemyAntRedFastGift" ||
				other.gameObject.tag == "EnemyGian2Mang" ||
				other.gameObject.tag == "EnemyHugeGian2Mang"
			)
			{
				Debug.Log ("NO TUNG LEN");

				// Each listed enemy must have a direct child named HealthBar carrying a HealthBar
				// component; Find returns null otherwise and the next line throws.
				Transform healthBarTransform = other.transform.Find ("HealthBar");
				HealthBar healthBarScript = healthBarTransform.gameObject.GetComponent<HealthBar>();

				if (gameObject.tag == "ExplosiveRocket") 
				{
					// Mathf.Max keeps a negative stored damage from healing. Example: at 150
					// damage, an enemy with 400 health goes to 250, then 100, then -50 and dies on
					// the third rocket.
					healthBarScript.currentHealth -= Mathf.Max (damageRocket , 0);
				}

				if (gameObject.tag == "ExplosiveNuclearBomb") 
				{
					// The nuke's 3000 and the fireball's 100 are fixed, so the Max with 0 leaves
					// them unchanged.
					healthBarScript.currentHealth -= Mathf.Max (3000, 0);
				}

				if (gameObject.tag == "SpecialFireBall") 
				{
					healthBarScript.currentHealth -= Mathf.Max (100, 0);
				}



				// The test is at or below zero, so overkill still counts; the enemy is destroyed
				// at the end of this block, and a kill is scored once per hit that reaches zero.
				if (healthBarScript.currentHealth <= 0f)
				{
					Instantiate (explosiveEnemyDie, other.gameObject.transform.position , other.gameObject.transform.localRotation); 
					// Score gains maxHealth cast to int, so an enemy with maxHealth 250 adds 250
					// points; GetComponentInChildren checks the enemy itself before its children.
					gameManager.NumberScore 	+= (int)other.transform.gameObject.GetComponentInChildren<HealthBar>().maxHealth;	

					// Huge kills get the larger explosion and raise the pass counter by one,
					// whichever huge tag or stage it is.
					if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang")
					{
						if (other.gameObject.tag == "EnemyHugeGian2Mang")
						{
							//case boss die level 8 cut head - add 28 new model to put new animation boss enemy standoff with Player with furios
							if (Application.loadedLevelName == "Level8") 
							{
								Instantiate (objectGianHugeCutDau81, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-2") 
							{
								Instantiate (objectGianHugeCutDau82, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-3") 
							{
								Instantiate (objectGianHugeCutDau83, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-4") 
							{
								Instantiate (objectGianHugeCutDau84, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-5") 
							{
								Instantiate (objectGianHugeCutDau85, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

						}

						Instantiate (explosiveHugeEnemy 	, other.gameObject.transform.position , other.gameObject.transform.localRotation);
						gameManager.countConditionPassForLevel ++;
					}


					//drop a Gift gold or heart or ball fire or  boom from the enemy
					if (other.gameObject.tag == "EnemySpecialBonus")
					{
						// This gift appears one unit above the dead enemy.
						Vector2 pos = other.transform.position;
						pos.y += 1f;

						// Integer Random.Range excludes its max, so this draws 3 to 15, thirteen
						// values: gold 7 of 13 (3 to 9), heart 3, fireball 2, nuclear bomb 1.
						// Every value spawns exactly one gift.
						int oddNumberGift = Random.Range (3, 16);
						if (oddNumberGift <= 9)
						{
							Instantiate (giftBonusGold , pos, Quaternion.identity);
						}

						if (oddNumberGift == 10 || oddNumberGift == 11 || oddNumberGift == 12)
						{
							Instantiate (giftBonusHeart, pos, Quaternion.identity);
						}


						if (oddNumberGift == 13 || oddNumberGift == 14)
						{
							Instantiate (giftBonusFireBall, pos, Quaternion.identity);
						}

						if (oddNumberGift == 15)
						{
							Instantiate (giftBonusNuclearBomb, pos, Quaternion.identity);
						}
					}


					if (other.gameObject.tag == "EnemyButterFlyFastGift")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;

						// Draws 1 to 7: left gun 2 of 7, right gun 2, double gun 1, fire circle 1,
						// laser circle 1; these take this projectile's rotation, while gold and
						// heart spawn unrotated.
						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1 || oddNumberGift == 2)
						{
							Instantiate (giftFastGunLeft , pos, transform.localRotation);
						} 

						if (oddNumberGift == 3 || oddNumberGift == 4)
						{
							Instantiate (giftFastGunRight, pos, transform.localRotation);
						}

						if (oddNumberGift == 5)
						{
							Instantiate (giftFastGunDouble, pos, transform.localRotation);
						}

						if (oddNumberGift == 6)
						{
							Instantiate (giftFastFireCircleProtect, pos, transform.localRotation);
						}	

						if (oddNumberGift == 7)
						{
							Instantiate (giftFastLaserCircleProtect, pos, transform.localRotation);
						}	

					}	


					if (other.gameObject.tag == "EnemySpiderRedFastGift")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;
						// Draws 1 to 7: fireball 1 of 7, heart 2 (values 2 and 4), gold 1, fire
						// bullet 3 (values 5 to 7).
						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1)
						{
							Instantiate (giftBonusFireBall , pos , Quaternion.identity);
						}

						if (oddNumberGift == 2)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift == 3)
						{
							Instantiate (giftBonusGold , pos , Quaternion.identity);
						}

						if (oddNumberGift == 4)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift >= 5)
						{
							Instantiate (giftFireBullet 	, pos , transform.localRotation);
						}				

					}	


					if (other.gameObject.tag == "EnemyAntRedFastGift")
					{
						// Unlike the other drops, the ant's gift is placed one unit above this
						// projectile, not above the enemy.
						Vector2 pos = transform.position;
						pos.y += 1f;
						// Draws 1 to 7: fireball 1 of 7, heart 1, fire bullet 3 (3 to 5), laser
						// shoot 2 (6 and 7).
						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1)
						{
							Instantiate (giftBonusFireBall , pos , Quaternion.identity);
						}

						if (oddNumberGift == 2)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift == 3 || oddNumberGift == 4 || oddNumberGift == 5)
						{
							Instantiate (giftFireBullet 	, pos , transform.localRotation);
						}	

						if (oddNumberGift >= 6)
						{
							Instantiate (giftLaserShoot , pos , transform.localRotation);
						}			

					}

					if (other.gameObject.tag == "EnemyGian2Mang") //[new add for level 8 only]
					{
						Instantiate (objectGianCutDau , gameObject.transform.position , gameObject.transform.localRotation);
					}


					// The enemy is destroyed last so every step above can still read its position,
					// tag and HealthBar.
					Destroy (other.transform.gameObject);
				}
			}
		}

		// MangNhen objects die in one hit, with no health check, score or gift.
		if (gameObject.tag == "ExplosiveRocket" || 
			gameObject.tag == "ExplosiveNuclearBomb" ||
			gameObject.tag == "SpecialFireBall" )
		{
			if (other.gameObject.tag == "MangNhen")  //only for level 1 'kill'
			{
				Instantiate (explosiveEnemyDie, other.gameObject.transform.position, other.gameObject.transform.localRotation);
				Destroy (other.transform.gameObject);
			}		
		}

	}

	/// <summary>
	/// The lucky star is a trigger, so it is handled here and not in the collision path; any of the
	/// three projectile tags can break it.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) //for gift star lucky to explosive it
	{
		if (gameObject.tag == "ExplosiveRocket" || 
			gameObject.tag == "ExplosiveNuclearBomb" ||
			gameObject.tag == "SpecialFireBall" )
		{
			if (other.gameObject.tag == "GiftStarLucky")
			{
				Instantiate (explosiveEnemyDie , other.gameObject.transform.position , other.gameObject.transform.localRotation);													

				// The star's burst effect sits on the star, but its gift goes 0.5 units above this
				// projectile.
				Vector2 pos = transform.position;
				pos.y += 0.5f;
				// Draws 1 to 16, each value mapped once: nuclear bomb 1 of 16, fireball 2, laser
				// shoot 1, fire bullet 2, double gun 2, right gun 3, left gun 3, fire circle 1,
				// laser circle 1.
				int oddNumberGift = Random.Range (1, 17);
				if (oddNumberGift == 1)
				{
					Instantiate (giftBonusNuclearBomb , pos , Quaternion.identity);
				}

				if (oddNumberGift == 2 || oddNumberGift == 3)
				{
					Instantiate (giftBonusFireBall , pos , Quaternion.identity);
				}

				if (oddNumberGift == 4)
				{
					Instantiate (giftLaserShoot , pos , transform.localRotation);
				}

				if (oddNumberGift == 5 || oddNumberGift == 6)
				{
					Instantiate (giftFireBullet 	, pos , transform.localRotation);
				}

				if (oddNumberGift == 7 || oddNumberGift == 8)
				{
					Instantiate (giftFastGunDouble 	, pos , transform.localRotation);
				}

				if (oddNumberGift == 9 || oddNumberGift == 10 || oddNumberGift == 11)
				{
					Instantiate (giftFastGunRight , pos , transform.localRotation);
				}

				if (oddNumberGift == 12 || oddNumberGift == 13 || oddNumberGift == 14)
				{
					Instantiate (giftFastGunLeft 	, pos , transform.localRotation);
				}

				if (oddNumberGift == 15)
				{
					Instantiate (giftFastFireCircleProtect 	, pos , Quaternion.identity);
				}

				if (oddNumberGift == 16)
				{
					Instantiate (giftFastLaserCircleProtect 	, pos , Quaternion.identity);
				}

				// The star is removed whichever gift was drawn, so each star yields exactly one
				// gift.
				Destroy (other.gameObject);
			}
		}	


		//use for effect bullet fire bonus
		if (gameObject.tag == "SpecialFireBall") 
		{
			// On trigger entry only the fireball deals damage, and 10 rather than the 100 it deals
			// by collision; rockets and nukes hurt enemies only through collisions.
			if (other.gameObject.tag == "Enemy" || 
				other.gameObject.tag == "EnemyHuge" || 
				other.gameObject.tag == "EnemySpecialBonus" ||
				other.gameObject.tag == "EnemyButterFlyFastGift" ||	
				other.gameObject.tag == "EnemySpiderRedFastGift" || 
				other.gameObject.tag == "EnemyAntRedFastGift" ||
				other.gameObject.tag == "EnemyGian2Mang" ||
				other.gameObject.tag == "EnemyHugeGian2Mang"
			)
			{				
				Transform healthBarTransform = other.transform.Find ("HealthBar");
				HealthBar healthBarScript = healthBarTransform.gameObject.GetComponent<HealthBar>();				

				// Example: an enemy with 100 health needs ten such hits, counting entries here and
				// the repeated calls of OnTriggerStay2D.
				healthBarScript.currentHealth -= Mathf.Max (10, 0); //fix for huge enemy
				Debug.Log ("HUGE -100 point---------------------------");

				// Same kill sequence as in OnCollisionEnter2D, including stage remains, pass
				// counter and drop odds; only the damage source differs.
				if (healthBarScript.currentHealth <= 0f)
				{
					Instantiate (explosiveEnemyDie, other.gameObject.transform.position , other.gameObject.transform.localRotation); 
					gameManager.NumberScore 	+= (int)other.transform.gameObject.GetComponentInChildren<HealthBar>().maxHealth;	

					if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang")
					{
						if (other.gameObject.tag == "EnemyHugeGian2Mang")
						{
							//case boss die level 8 cut head - add 28 new model to put new animation boss enemy standoff with Player with furios
							if (Application.loadedLevelName == "Level8") 
							{
								Instantiate (objectGianHugeCutDau81, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-2") 
							{
								Instantiate (objectGianHugeCutDau82, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-3") 
							{
								Instantiate (objectGianHugeCutDau83, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-4") 
							{
								Instantiate (objectGianHugeCutDau84, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-5") 
							{
								Instantiate (objectGianHugeCutDau85, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

						}

						Instantiate (explosiveHugeEnemy 	, other.gameObject.transform.position , other.gameObject.transform.localRotation);
						gameManager.countConditionPassForLevel ++;
					} 


					//drop a Gift gold or heart or ball fire or  boom from the enemy
					if (other.gameObject.tag == "EnemySpecialBonus")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;

						int oddNumberGift = Random.Range (3, 16);
						if (oddNumberGift <= 9)
						{
							Instantiate (giftBonusGold , pos, Quaternion.identity);
						}

						if (oddNumberGift == 10 || oddNumberGift == 11 || oddNumberGift == 12)
						{
							Instantiate (giftBonusHeart, pos, Quaternion.identity);
						}


						if (oddNumberGift == 13 || oddNumberGift == 14)
						{
							Instantiate (giftBonusFireBall, pos, Quaternion.identity);
						}

						if (oddNumberGift == 15)
						{
							Instantiate (giftBonusNuclearBomb, pos, Quaternion.identity);
						}
					}


					if (other.gameObject.tag == "EnemyButterFlyFastGift")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;

						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1 || oddNumberGift == 2)
						{
							Instantiate (giftFastGunLeft , pos, transform.localRotation);
						} 

						if (oddNumberGift == 3 || oddNumberGift == 4)
						{
							Instantiate (giftFastGunRight, pos, transform.localRotation);
						}

						if (oddNumberGift == 5)
						{
							Instantiate (giftFastGunDouble, pos, transform.localRotation);
						}

						if (oddNumberGift == 6)
						{
							Instantiate (giftFastFireCircleProtect, pos, transform.localRotation);
						}	

						if (oddNumberGift == 7)
						{
							Instantiate (giftFastLaserCircleProtect, pos, transform.localRotation);
						}	

					}	


					if (other.gameObject.tag == "EnemySpiderRedFastGift")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;
						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1)
						{
							Instantiate (giftBonusFireBall , pos , Quaternion.identity);
						}

						if (oddNumberGift == 2)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift == 3)
						{
							Instantiate (giftBonusGold , pos , Quaternion.identity);
						}

						if (oddNumberGift == 4)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift >= 5)
						{
							Instantiate (giftFireBullet 	, pos , transform.localRotation);
						}				

					}	


					if (other.gameObject.tag == "EnemyAntRedFastGift")
					{
						// As in the collision path, the ant's gift spawns above this projectile,
						// with the same 1 to 7 odds.
						Vector2 pos = transform.position;
						pos.y += 1f;
						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1)
						{
							Instantiate (giftBonusFireBall , pos , Quaternion.identity);
						}

						if (oddNumberGift == 2)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift == 3 || oddNumberGift == 4 || oddNumberGift == 5)
						{
							Instantiate (giftFireBullet 	, pos , transform.localRotation);
						}	

						if (oddNumberGift >= 6)
						{
							Instantiate (giftLaserShoot , pos , transform.localRotation);
						}			

					}

					if (other.gameObject.tag == "EnemyGian2Mang") //[new add for level 8 only]
					{
						Instantiate (objectGianCutDau , gameObject.transform.position , gameObject.transform.localRotation);
					}

					Destroy (other.transform.gameObject);
				}
			}
		}

		// Only the fireball breaks MangNhen through a trigger.
		if (gameObject.tag == "SpecialFireBall" )
		{
			if (other.gameObject.tag == "MangNhen")  
			{
				Instantiate (explosiveEnemyDie, other.gameObject.transform.position, other.gameObject.transform.localRotation);
				Destroy (other.transform.gameObject);
			}		
		}
	}


	/// <summary>
	/// Called on each physics update while the fireball overlaps an enemy trigger, so damage builds
	/// up by 10 per call until the enemy dies; destroying it ends the calls.
	/// </summary>
	void OnTriggerStay2D (Collider2D other) //use for trigger BOMB super make mind blank -> fire bonus trigger as same
	{
		//use for effect bullet fire bonus
		if (gameObject.tag == "SpecialFireBall") 
		{
			if (other.gameObject.tag == "Enemy" || 
				other.gameObject.tag == "EnemyHuge" || 
				other.gameObject.tag == "EnemySpecialBonus" ||
				other.gameObject.tag == "EnemyButterFlyFastGift" ||	
				other.gameObject.tag == "EnemySpiderRedFastGift" || 
				other.gameObject.tag == "EnemyAntRedFastGift" ||
				other.gameObject.tag == "EnemyGian2Mang" ||
				other.gameObject.tag == "EnemyHugeGian2Mang"
			)
			{				
				Transform healthBarTransform = other.transform.Find ("HealthBar");
				HealthBar healthBarScript = healthBarTransform.gameObject.GetComponent<HealthBar>();				

				healthBarScript.currentHealth -= Mathf.Max (10, 0); //fix for huge enemy
				Debug.Log ("HUGE -100 point---------------------------");

				if (healthBarScript.currentHealth <= 0f)
				{
					Instantiate (explosiveEnemyDie, other.gameObject.transform.position , other.gameObject.transform.localRotation); 
					gameManager.NumberScore 	+= (int)other.transform.gameObject.GetComponentInChildren<HealthBar>().maxHealth;	

					// Huge kills here also spawn the stage remains and big explosion and raise the
					// pass counter, so lasting overlap with a boss ends in exactly one kill.
					if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang")
					{
						if (other.gameObject.tag == "EnemyHugeGian2Mang")
						{
							//case boss die level 8 cut head - add 28 new model to put new animation boss enemy standoff with Player with furios
							if (Application.loadedLevelName == "Level8") 
							{
								Instantiate (objectGianHugeCutDau81, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-2") 
							{
								Instantiate (objectGianHugeCutDau82, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-3") 
							{
								Instantiate (objectGianHugeCutDau83, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-4") 
							{
								Instantiate (objectGianHugeCutDau84, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

							if (Application.loadedLevelName == "Level8-5") 
							{
								Instantiate (objectGianHugeCutDau85, other.gameObject.transform.position, other.gameObject.transform.localRotation);
							}

						}

						Instantiate (explosiveHugeEnemy 	, other.gameObject.transform.position , other.gameObject.transform.localRotation);
						gameManager.countConditionPassForLevel ++;
					} 


					//drop a Gift gold or heart or ball fire or  boom from the enemy
					if (other.gameObject.tag == "EnemySpecialBonus")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;

						int oddNumberGift = Random.Range (3, 16);
						if (oddNumberGift <= 9)
						{
							Instantiate (giftBonusGold , pos, Quaternion.identity);
						}

						if (oddNumberGift == 10 || oddNumberGift == 11 || oddNumberGift == 12)
						{
							Instantiate (giftBonusHeart, pos, Quaternion.identity);
						}


						if (oddNumberGift == 13 || oddNumberGift == 14)
						{
							Instantiate (giftBonusFireBall, pos, Quaternion.identity);
						}

						if (oddNumberGift == 15)
						{
							Instantiate (giftBonusNuclearBomb, pos, Quaternion.identity);
						}
					}


					if (other.gameObject.tag == "EnemyButterFlyFastGift")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;

						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1 || oddNumberGift == 2)
						{
							Instantiate (giftFastGunLeft , pos, transform.localRotation);
						} 

						if (oddNumberGift == 3 || oddNumberGift == 4)
						{
							Instantiate (giftFastGunRight, pos, transform.localRotation);
						}

						if (oddNumberGift == 5)
						{
							Instantiate (giftFastGunDouble, pos, transform.localRotation);
						}

						if (oddNumberGift == 6)
						{
							Instantiate (giftFastFireCircleProtect, pos, transform.localRotation);
						}	

						if (oddNumberGift == 7)
						{
							Instantiate (giftFastLaserCircleProtect, pos, transform.localRotation);
						}	

					}	


					if (other.gameObject.tag == "EnemySpiderRedFastGift")
					{
						Vector2 pos = other.transform.position;
						pos.y += 1f;
						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1)
						{
							Instantiate (giftBonusFireBall , pos , Quaternion.identity);
						}

						if (oddNumberGift == 2)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift == 3)
						{
							Instantiate (giftBonusGold , pos , Quaternion.identity);
						}

						if (oddNumberGift == 4)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift >= 5)
						{
							Instantiate (giftFireBullet 	, pos , transform.localRotation);
						}				

					}	


					if (other.gameObject.tag == "EnemyAntRedFastGift")
					{
						Vector2 pos = transform.position;
						pos.y += 1f;
						// These ant odds differ from the other two handlers: fireball 1 of 7,
						// heart 1, fire bullet 1 (value 3), laser shoot 4 (values 4 to 7).
						int oddNumberGift = Random.Range (1, 8);
						if (oddNumberGift == 1)
						{
							Instantiate (giftBonusFireBall , pos , Quaternion.identity);
						}

						if (oddNumberGift == 2)
						{
							Instantiate (giftBonusHeart , pos , Quaternion.identity);
						}

						if (oddNumberGift == 3)
						{
							Instantiate (giftFireBullet 	, pos , transform.localRotation);
						}	

						if (oddNumberGift >= 4)
						{
							Instantiate (giftLaserShoot , pos , transform.localRotation);
						}			

					}

					if (other.gameObject.tag == "EnemyGian2Mang") //[new add for level 8 only]
					{
						Instantiate (objectGianCutDau , gameObject.transform.position , gameObject.transform.localRotation);
					}

					// Once the enemy is destroyed, no further calls arrive for it, so its score
					// and gift are granted only once.
					Destroy (other.transform.gameObject);
				}
			}
		}

		// Same MangNhen removal as on trigger entry, repeated for each call during overlap; the
		// first call destroys it.
		if (gameObject.tag == "SpecialFireBall" && other.gameObject.tag == "MangNhen")  
		{
			Instantiate (explosiveEnemyDie, other.gameObject.transform.position, other.gameObject.transform.localRotation);
			Destroy (other.transform.gameObject);		
		}

	}

}
