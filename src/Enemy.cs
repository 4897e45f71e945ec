/*
 * Moves an enemy down the screen each physics step, adding a sideways drift chosen by the
 * typeRoadEnemy string, and reverses that drift on random timers in Update, on hits with other
 * enemies, and at the screen edges. Awake caches the Rigidbody2D and Start looks up the
 * GameManagerOK on "ManagerGame"; FixedUpdate then sets velocity and rotation and clamps the
 * position. An enemy that falls below y -7 removes lives equal to its child HealthBar's current
 * health. One that touches a FireCircleProtect object may drop a random gift chosen by its tag,
 * adds its max health to the score and destroys itself.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

	public float enemySpeed;
	/// <summary>
	/// Set in Awake, which runs before Start and before any FixedUpdate, so the velocity writes
	/// always have a body.
	/// </summary>
	private Rigidbody2D enemyBody;
	private Vector3 posEnemy;
	public string typeRoadEnemy;
	public float speedCheo;
	/// <summary>
	/// Shared by Update, collisions, FixedUpdate and GioiHanDiChuyen: true gives negative x
	/// velocity (left), false gives positive x.
	/// </summary>
	public bool changeMove;
	private GameManagerOK gameManager;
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
	/// Time.time of the last random direction roll; reset to 0 in Start, so the first roll comes
	/// once Time.time passes the interval.
	/// </summary>
	public float timeRandomChangeMove;

	// Use this for initialization
	void Start () {
		
		GameObject go = GameObject.Find("ManagerGame");
		gameManager = go.GetComponent<GameManagerOK>();
		if(typeRoadEnemy == "Cheo" || typeRoadEnemy == "RuoiLuon" || typeRoadEnemy == "KienBo" || typeRoadEnemy == "KienBoKieu2" || typeRoadEnemy == "NhangLuon")
		{
			// The integer Random.Range excludes its upper bound, so this yields 1 or 2, an even
			// chance of each starting direction.
			int randomMove = Random.Range(1,3);
			if(randomMove == 1)
			{
				changeMove = true;
			}
			else
			{
				changeMove = false;
			}
		}
		timeRandomChangeMove = 0;
	}

	void Awake()
	{
		enemyBody = GetComponent<Rigidbody2D>();
	}

	// Update is called once per frame
	void Update () {
		posEnemy = transform.position;
		if (posEnemy.y < -7.0f ) 
		{
			AudioSource enemyOut = gameObject.GetComponent<AudioSource>();
			AudioSource.PlayClipAtPoint(enemyOut.clip, this.transform.position);
			
			Destroy(gameObject);

			// Destroy only takes effect at the end of the frame, so the child HealthBar can still
			// be read here; a currentHealth of 3.7 is truncated to 3 lives.
			gameManager.NumberLife -= (int)(gameObject.GetComponentInChildren<HealthBar>().currentHealth);
			Camera.main.GetComponent<CameraShake>().Shake();
		
		}

		// Enemies tagged E_Huge_LV1 are held at y 12 or above every frame, even though FixedUpdate
		// keeps giving them downward velocity.
		if(gameObject.tag == "E_Huge_LV1")
		{
			if(posEnemy.y < 12f)
			{
				posEnemy.y = 12f;
			}
			transform.position = posEnemy;
		}

		// Every 0.8 s this rolls 1 to 3 and flips only on 3, so about a one-in-three chance per
		// roll.
		if(typeRoadEnemy == "KienBo" && (Time.time - timeRandomChangeMove >= 0.8f) )
		{
			timeRandomChangeMove = Time.time;
			int random = Random.Range(1,4);
			if(random == 3)
			{
				changeMove = !changeMove;
			}
		}

		if(typeRoadEnemy == "NhangLuon" && (Time.time - timeRandomChangeMove >= 1.0f) )
		{
			timeRandomChangeMove = Time.time;
			int random = Random.Range(1,3);
			if(random == 2)
			{
				changeMove = !changeMove;
			}
		}

		// Each roll also sets the sideways speed: 3 flips direction with speed 5, 2 keeps
		// direction with speed 3, and 1 drops straight down at speed 0.
		if(typeRoadEnemy == "KienBoKieu2" && (Time.time - timeRandomChangeMove >= 1.0f) )
		{
			timeRandomChangeMove = Time.time;
			int random = Random.Range(1,4);
			if(random == 3)
			{
				changeMove = !changeMove;
				speedCheo = 5.0f;
			}
			if(random == 2)
			{
				speedCheo = 3.0f;
			}
			if(random == 1)
			{
				speedCheo = 0.0f;
			}
		}



	}


	void OnCollisionEnter2D(Collision2D other)
	{
		// Bumping another enemy reverses the horizontal drift.
		if(other.gameObject.tag == "Enemy")
		{
			changeMove = !changeMove;

		}
		if(other.gameObject.tag == "FireCircleProtect")
		{
			if(gameObject.tag == "EnemySpecialBonus")
			{
				Vector2 posEnemy = gameObject.transform.position;
				posEnemy.y = posEnemy.y + 1.0f;
				
				// Rolls 1 to 15: 1 to 9 gold (9 in 15), 10 to 12 heart, 13 to 14 fireball, 15
				// nuclear bomb.
				int randomGift = Random.Range(1,16);
				if(randomGift <= 9)
				{
					Instantiate(giftBonusGold, posEnemy, Quaternion.identity );
				}
				if(randomGift == 10 || randomGift == 11 || randomGift == 12)
				{
					Instantiate(giftBonusHeart, posEnemy, Quaternion.identity );
				}

				if(randomGift == 13 || randomGift == 14)
				{
					Instantiate(giftBonusFireBall, posEnemy, Quaternion.identity );
				}
				
				if(randomGift == 15)
				{
					Instantiate(giftBonusNuclearBomb, posEnemy, Quaternion.identity );
				}
				
			
			}
			if(gameObject.tag == "EnemyButterFlyFastGift")
			{
				Vector2 posEnemy = gameObject.transform.position;
				posEnemy.y = posEnemy.y + 1.0f;
				
				// Rolls 1 to 7; these gifts take the enemy's local rotation rather than
				// Quaternion.identity.
				int randomGift = Random.Range(1,8);
				if(randomGift == 1 || randomGift == 2)
				{
					Instantiate(giftFastGunLeft, posEnemy, transform.localRotation );
				}
				if(randomGift == 3 || randomGift == 4)
				{
					Instantiate(giftFastGunRight, posEnemy, transform.localRotation );
				}
				
				if(randomGift == 5)
				{
					Instantiate(giftFastGunDouble, posEnemy, transform.localRotation );
				}
				if(randomGift == 6)
				{
					Instantiate(giftFastFireCircleProtect, posEnemy, transform.localRotation );
				}
				if(randomGift == 7)
				{
					Instantiate(giftFastLaserCircleProtect, posEnemy, transform.localRotation );
				}
				
				
			}

			if(gameObject.tag == "EnemySpiderRedFastGift")
			{
				Vector2 posEnemy = gameObject.transform.position;
				posEnemy.y = posEnemy.y + 1.0f;
				// Rolls 4 to 7 all give a fire bullet, so it drops 4 times in 7.
				int randomGift = Random.Range(1,8);

				if(randomGift == 1)
				{
					Instantiate(giftBonusFireBall, posEnemy, Quaternion.identity );
				}
				if(randomGift == 2 )
				{
					Instantiate(giftBonusHeart, posEnemy, Quaternion.identity );
				}
				if(randomGift == 3 )
				{
					Instantiate(giftBonusGold, posEnemy, Quaternion.identity );
				}
				if(randomGift >= 4 )
				{
					Instantiate(giftFireBullet, posEnemy, transform.localRotation );
				}


			}

			if(gameObject.tag == "EnemyAntRedFastGift")
			{
				Vector2 posEnemy = gameObject.transform.position;
				posEnemy.y = posEnemy.y + 1.0f;
				// Rolls 4 to 7 give a laser shoot, 4 times in 7.
				int randomGift = Random.Range(1,8);

				if(randomGift == 1)
				{
					Instantiate(giftBonusFireBall, posEnemy, Quaternion.identity );
				}
				if(randomGift == 2)
				{
					Instantiate(giftBonusHeart, posEnemy, Quaternion.identity );
				}
				if(randomGift == 3)
				{
					Instantiate(giftFireBullet, posEnemy , transform.localRotation );
				}
				if(randomGift >= 4)
				{
					Instantiate(giftLaserShoot, posEnemy ,transform.localRotation );
				}
				
				
			}


			// Runs for every enemy that touches FireCircleProtect, whatever its tag; the score
			// grows by the max health, truncated to int.
			Instantiate(Resources.Load("EffectEnemyDie"),gameObject.transform.position, gameObject.transform.localRotation);
			gameManager.NumberScore += (int)(transform.gameObject.GetComponentInChildren<HealthBar>().maxHealth);
			Destroy(gameObject);
		
		}
	}

	void FixedUpdate()
	{
		// Only these types drift sideways; any other type falls straight down.
		if(typeRoadEnemy == "Cheo" || typeRoadEnemy == "RuoiLuon" || typeRoadEnemy == "KienBo" || typeRoadEnemy == "KienBoKieu2" || typeRoadEnemy == "NhangLuon")
		{
			if(typeRoadEnemy == "Cheo")
			{
				if(changeMove)
				{
					enemyBody.velocity = new Vector2(-speedCheo, -enemySpeed);
					// Atan2 of the sideways speed over the fall speed tilts the sprite along its
					// path: speedCheo 3 and enemySpeed 3 give atan2(-3, 3) = -45 degrees.
					float angle = Mathf.Atan2(-speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
				if(!changeMove)
				{
					enemyBody.velocity = new Vector2(speedCheo, -enemySpeed);
					float angle = Mathf.Atan2(speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
			}
			
			if(typeRoadEnemy == "KienBo" || typeRoadEnemy == "KienBoKieu2")
			{
				if(changeMove)
				{
					enemyBody.velocity = new Vector2(-speedCheo, -enemySpeed);
					float angle = Mathf.Atan2(-speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
				if(!changeMove)
				{
					enemyBody.velocity = new Vector2(speedCheo, -enemySpeed);
					float angle = Mathf.Atan2(speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
			}
			
			if(typeRoadEnemy == "RuoiLuon")
			{
				if(changeMove)
				{
					// Here the sideways speed scales with the current y, so it shrinks to zero at
					// y 0 and changes sign below it. For example, y 4 with speedCheo 0.5 gives x
					// velocity -2 when changeMove is true.
					enemyBody.velocity = new Vector2(-transform.position.y * speedCheo, -enemySpeed);
					float angle = Mathf.Atan2(-transform.position.y * speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
				if(!changeMove)
				{
					enemyBody.velocity = new Vector2(transform.position.y * speedCheo, -enemySpeed);
					float angle = Mathf.Atan2(transform.position.y * speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
			}

			if(typeRoadEnemy == "NhangLuon")
			{
				if(changeMove)
				{
					enemyBody.velocity = new Vector2(-transform.position.y * speedCheo, -enemySpeed);
					float angle = Mathf.Atan2(-transform.position.y * speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
				if(!changeMove)
				{
					enemyBody.velocity = new Vector2(transform.position.y * speedCheo, -enemySpeed);
					float angle = Mathf.Atan2(transform.position.y * speedCheo, enemySpeed) * Mathf.Rad2Deg;
					
					gameObject.transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
				}
			}
		}
		
		else
		{
			enemyBody.velocity = new Vector2(0, -enemySpeed);
		}
		
		// Clamping runs after velocity is set, so an edge hit can still override changeMove in the
		// same step.
		GioiHanDiChuyen();
	}

	void GioiHanDiChuyen()
	{
		Vector3 posEnemy = transform.position;
		
		// With an orthographic camera, orthographicSize is half the view height, so multiplying by
		// the aspect ratio gives the half-width: size 5 at 16:9 gives about 8.89.
		float ratio = (float)Screen.width / Screen.height;
		float borderX = Camera.main.orthographicSize * ratio;
		
		// The margins are uneven, 0.5 on the right and 1.6 on the left; touching the right edge
		// forces leftward drift (true) and touching the left edge forces rightward drift (false).
		if(posEnemy.x + 0.5f > borderX)
		{
			posEnemy.x = borderX - 0.5f;
			changeMove = true;
		}
		if(posEnemy.x - 1.6f < -borderX)
		{
			posEnemy.x = -borderX + 1.6f;
			changeMove = false;
		}
		transform.position = posEnemy;
	}
}
