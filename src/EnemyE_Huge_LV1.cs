using UnityEngine;
using System.Collections;

public class EnemyE_Huge_LV1 : MonoBehaviour {
	 //di chuyển theo x
	public float enemySpeed;
	Rigidbody2D enemyBody;
	Vector3 posEnemy;
	public bool changeMove;
	public bool keyHightEnemyHuge;
	
	//gọi các thứ cần thiết
	
	public float speedShoot = 4;
	float lastShootTime;
	
	//gọi đạn lửa
	public GameObject fireBall;
	
	//gọi đạn chuồn chuồn
	public GameObject bulletDragonFly;
	
	//đạn ốc sên
	public GameObject bulletSnail0;
	public GameObject bulletSnail1;
	public GameObject bulletSnail2;
	public GameObject bulletSnail3;
	public GameObject snailObject;
	public GameObject snailSpecialObject;
	
	//đạn châu chấu 
	public GameObject bulletLocust1;
	public GameObject bulletLocust2;
	public GameObject bulletLocust3Xanh;
	
	//đạn ruồi 
	public GameObject bulletFlyLeft;
	public GameObject bulletFlyRight;
	public GameObject bulletFlyBetween;

	//nhện 
	public GameObject bulletSpiderLaserFast;
	public GameObject bulletSpiderNormal;
	public GameObject silkSpider;

	//Kiến
	public GameObject antKienNau;
	public GameObject antKienDoFast;
	
	//đạn nhảy dưới
	public GameObject bulletNhangDuoi1;
	public GameObject bulletNhangDuoi2;
	public GameObject bulletNhangDuoi3;
	
	//đạn bò ngứa chéo
	public GameObject bulletBoNguaCheo1;
	public GameObject bulletBoNguaCheo2;
	public GameObject bulletBoNguaCheo3;
	public GameObject bulletBoNguaCheo2B;
	public GameObject bulletBoNguaCheo3B;
	public GameObject bulletBoNguaLaserDuoi;

	public string levelName;

	public float timeRandomChangeMove;

	// Use this for initialization
	void Start () {
		// Movement starts to the left.
		changeMove = true;
		lastShootTime = Time.time;
		timeRandomChangeMove = 0;
	}

	//Sẽ làm thay các start, vì start sẽ được gọi khi cả trò chơi bắt đầu. với 1 cái tớ drag vào thì có thể xảy ra xung đột
	void Awake ()
	{
		// The body is fetched in Awake, so it is set before any FixedUpdate runs.
		enemyBody = GetComponent<Rigidbody2D> ();
	}

	// Update is called once per frame
	void Update () 
	{
		posEnemy = transform.position;
		
		// FixedUpdate always gives a downward velocity, so this floor is what holds the boss in
		// its height band.
		if(posEnemy.y<5.5f)
		{
			posEnemy.y = 5.5f;
			keyHightEnemyHuge = true;
		}
		// The top clamp only applies once the boss has been pushed up to 5.5 at least once, so it
		// can drift in from above 7.5 before then. After that, y stays inside 5.5 to 7.5.
		if(posEnemy.y>7.5f && keyHightEnemyHuge==true)
		{
			posEnemy.y = 7.5f;
		}

		transform.position = posEnemy;
		
		// The test is strict, so with speedShoot = 4 a volley fires on the first frame more than 4
		// seconds after the last one. Start sets lastShootTime, so the first volley also waits a
		// full interval.
		if(Time.time - lastShootTime >speedShoot)
		{
			if(levelName=="1-1")
			{
				ShootFireBall();
			}
			if(levelName=="1-2")
			{
				ShootDoubleFireBall();
			}
			if(levelName=="2-1")
			{
				ShootDoubleBulletDragonFly();
			}
			if(levelName=="2-2")
			{
				ShootDoubleBulletDragonFlyThree();
			}
			if(levelName=="3-1")
			{
				ShootBulletSnailThree();
			}
			if(levelName=="3-2")
			{
				ShootBulletSnailFour();
			}
			if(levelName=="3-3")
			{
				ShootBulletSnailThreeAndBornSnail();
			}
			if(levelName=="3-4")
			{
				ShootBulletSnailFourAndBornSnail();
			}
			if(levelName=="3-5")
			{
				ShootBulletSnailFourAndBorn2Snail();
			}
			if(levelName=="3-6")
			{
				ShootBulletSnailFourAndBorn3Snail();
			}
			if(levelName=="4-1")
			{
				ShootBulletLocustCheoNay2();
			}
			if(levelName=="4-4")
			{
				ShootBulletLocustCheoNay2DanXanh1();
			}
			if(levelName=="5-0")
			{
				ShootBulletRuoiLuon1Dan();
			}
			if(levelName=="5-1")
			{
				ShootBulletRuoiLuon2Dan();
			}
			if(levelName=="5-3")
			{
				ShootBulletRuoiLuon2DanXanh1();
			}
			if(levelName=="5-4")
			{
				ShootBulletRuoiLuon2DanXanh2();
			}
			if(levelName=="6-1")
			{
				ShootBulletSpiderThreeAndBornSilk();
			}
			if(levelName=="6-2")
			{
				ShootBulletSpiderFourAndBornSilk();
			}
			if(levelName=="7-1" || levelName=="8-1")
			{
				ShootBulletAntThree();
			}
			if(levelName=="7-2" || levelName=="8-2")
			{
				ShootBulletAntFour();
			}
			if(levelName=="7-3" || levelName=="8-3")
			{
				ShootBulletAntThreeAndBorn2Ant();
			}
			if(levelName=="7-4" || levelName=="8-4")
			{
				ShootBulletAntFourAndBorn3Ant();
			}
			if(levelName=="7-5" || levelName=="8-5")
			{
				ShootBulletAntFiveAndBorn4Ant();
			}
			if(levelName=="9-1")
			{
				ShootBulletNhangDuoi1();
			}
			if(levelName=="9-2")
			{
				ShootBulletNhangDuoi2();
			}
			if(levelName=="9-3")
			{
				ShootBulletNhangDuoi3();
			}
			if(levelName=="9-4")
			{
				ShootBulletNhangDuoi2VaXanh();
			}
			if(levelName=="9-5")
			{
				ShootBulletNhangDuoi3VaXanh();
			}
			if(levelName=="10-1")
			{
				ShootBulletBoNgua2Cheo();
			}
			if(levelName=="10-2")
			{
				ShootBulletBoNgua3Cheo();
			}
			if(levelName=="10-3")
			{
				ShootBulletBoNgua4Cheo();
			}
			if(levelName=="10-4")
			{
				ShootBulletBoNgua3CheoVa1Duoi();
			}
			if(levelName=="10-5")
			{
				ShootBulletBoNgua4CheoVa1Duoi();
			}
				// The timer resets after every interval, even when levelName matches no branch and
				// nothing is fired. Each name matches at most one branch, so only one pattern
				// fires per volley.
				lastShootTime = Time.time;
		}

		// Because && binds tighter than ||, the EnemyHuge tag test guards only the 8-1 to 8-5
		// names; on 7-1 to 7-5 the random turn runs whatever the tag.
		if(levelName=="7-1" || levelName=="7-2" || levelName=="7-3" || levelName=="7-4" || levelName=="7-5" || (levelName=="8-1" || levelName=="8-2" || levelName=="8-3" || levelName=="8-4" || levelName=="8-5")
			&& gameObject.tag=="EnemyHuge")
		{
			// timeRandomChangeMove starts at 0, so the first roll happens once Time.time reaches
			// 3. After that there is one roll every 3 seconds or more.
			if(Time.time - timeRandomChangeMove >=3)
			{
				timeRandomChangeMove = Time.time;
				
				// The int overload of Random.Range excludes the upper bound, so this gives 1, 2 or
				// 3. The direction flips with a 1 in 3 chance.
				int i = Random.Range (1,4);
				if (i == 3)
				{
					changeMove = !changeMove;
				}	
			}
		}
	}
	
	/// <summary>
	/// Velocity is reset every physics step. True moves left and down, false moves right and down.
	/// Both axes use the same enemySpeed, and y is clamped in Update.
	/// </summary>
	void FixedUpdate()
	{
		if (changeMove == true) 
		{
			enemyBody.velocity = new Vector2 (-enemySpeed, -enemySpeed);
		} 
		if (changeMove == false) 
		{
			enemyBody.velocity = new Vector2 (enemySpeed, -enemySpeed);
		} 
		GioiHanDiChuyen ();
	}
	
	void GioiHanDiChuyen ()
	{
		Vector3 temp = transform.position;
		// Unity's orthographicSize is half the view height in world units. Multiplying by the
		// aspect ratio gives the half width, for example 10 * (1080/1920) = 5.625.
		float ratio = (float)Screen.width / Screen.height;
		float borderX = Camera.main.orthographicSize * ratio;
		// Hitting an edge also sets the direction back toward the screen, so the next FixedUpdate
		// moves it away from the wall.
		if (temp.x > borderX) 
		{
			temp.x = borderX;
			changeMove = true;
		}
		// The left limit is one unit inside the screen edge and the right limit is not. With a
		// half width of 5.625 the boss stays between -4.625 and 5.625.
		if (temp.x - 1 < -borderX) 
		{
			temp.x = -borderX + 1;
			changeMove = false;
		}
		transform.position = temp;
	}
	
	/// <summary>
	/// Two huge enemies that touch both reverse, so they separate instead of pushing against each
	/// other.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.tag=="EnemyHuge")
		{
			changeMove = !changeMove;
		}
	}

#region "Shoot"
	
	//lv 1 - hỏa long
	void ShootFireBall ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs = fireBall;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletFireBall = Instantiate (bulletPrefabs) as GameObject;
		newBulletFireBall.transform.position = startPosition;
	}
	//lv 3 - hoa long shoot 2
	void ShootDoubleFireBall ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs = fireBall;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2;
		startPosition.x -=0.5f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletFireBall1 = Instantiate (bulletPrefabs) as GameObject;
		newBulletFireBall1.transform.position = startPosition;
		startPosition.x +=1;
		GameObject newBulletFireBall2 = Instantiate (bulletPrefabs) as GameObject;
		newBulletFireBall2.transform.position = startPosition;
	}

	//lv 7 - chuồn chuồn now shoot 2
	void ShootDoubleBulletDragonFly ()
	{		
		//làm thay cái khác
		GameObject bulletPrefabs = bulletDragonFly;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		startPosition.x -=0.4f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletDragonFly1 = Instantiate (bulletPrefabs) as GameObject;
		newBulletDragonFly1.transform.position = startPosition;
		startPosition.x +=0.8f;
		GameObject newBulletDragonFly2 = Instantiate (bulletPrefabs) as GameObject;
		newBulletDragonFly2.transform.position = startPosition;
	}
	
	//lv 8 - 3 chuồn chuồn shoot 2 ngang và 1 gianh
	void ShootDoubleBulletDragonFlyThree ()
	{	
		//làm thay cái khác
		GameObject bulletPrefabs = bulletDragonFly;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletLeftDragonFly1 = Instantiate (bulletPrefabs) as GameObject;
		newBulletLeftDragonFly1.transform.position = startPosition;
		startPosition.y +=2;
		startPosition.x -=0.4f;
		GameObject newBulletLeftDragonFly2 = Instantiate (bulletPrefabs) as GameObject;
		newBulletLeftDragonFly2.transform.position = startPosition;
		startPosition.x +=0.8f;
		GameObject newBulletRightDragonFly3 = Instantiate (bulletPrefabs) as GameObject;
		newBulletRightDragonFly3.transform.position = startPosition;
	}
	
	//lv 10 - 2 ốc sên now shoot 3
	void ShootBulletSnailThree ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs0 = bulletSnail0;
		GameObject bulletPrefabs1 = bulletSnail1;
		GameObject bulletPrefabs2 = bulletSnail2;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
				
		//nhiệm vụ khởi tạo
		GameObject newBulletSnail1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSnail1.transform.position = startPosition;		
		startPosition.x -=0.4f;		
		GameObject newBulletSnail2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSnail2.transform.position = startPosition;
		startPosition.x +=0.8f;		
		GameObject newBulletSnail0 = Instantiate (bulletPrefabs0) as GameObject;
		newBulletSnail0.transform.position = startPosition;
	}
	
	//lv 11 - 4 ốc sên originally  this shoot 4
	void ShootBulletSnailFour ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs0 = bulletSnail0;
		GameObject bulletPrefabs1 = bulletSnail1;
		GameObject bulletPrefabs2 = bulletSnail2;
		GameObject bulletPrefabs3 = bulletSnail3;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		// The four bullets land at x offsets +0.2, +0.6, -0.2 and -0.6, in that order.
		startPosition.x +=0.2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletSnail1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSnail1.transform.position = startPosition;

		startPosition.x +=0.4f;
		
		GameObject newBulletSnail0 = Instantiate (bulletPrefabs0) as GameObject;
		newBulletSnail0.transform.position = startPosition;

		startPosition.x -=0.8f;
		
		GameObject newBulletSnail2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSnail2.transform.position = startPosition;
		
		startPosition.x -=0.4f;
		
		GameObject newBulletSnail3 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletSnail3.transform.position = startPosition;

	}
	
	//lv 12 - 3ốc sên shoot 3 và sinh snail
	void ShootBulletSnailThreeAndBornSnail ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs0 = bulletSnail0;
		GameObject bulletPrefabs1 = bulletSnail1;
		GameObject bulletPrefabs2 = bulletSnail2;

		GameObject bulletPrefabs3 = snailObject;
		GameObject bulletPrefabs4 = snailSpecialObject;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletSnail1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSnail1.transform.position = startPosition;
	
		// A spawn happens with a 1 in 3 chance. Inside that, the special snail comes with a 1 in 3
		// chance and the plain one otherwise, so overall that is 1/9 special and 2/9 plain per
		// volley.
		int i = Random.Range (1,4);
		if (i == 3) 
		{
			int j = Random.Range (1,4);
			if (j == 3) 
			{
				GameObject newBulletSnail4 = Instantiate (bulletPrefabs4) as GameObject;
				newBulletSnail4.transform.position = startPosition;
			}
			else
			{
				GameObject newBulletSnail3 = Instantiate (bulletPrefabs3) as GameObject;
				newBulletSnail3.transform.position = startPosition;
			}
		}
		
		// The x offsets from the boss are 0, -0.4 and +0.4 at 1.5 below it. The snail spawns at
		// the centre.
		startPosition.x -=0.4f;
		
		GameObject newBulletSnail2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSnail2.transform.position = startPosition;
		
		startPosition.x +=0.8f;
		
		GameObject newBulletSnail0 = Instantiate (bulletPrefabs0) as GameObject;
		newBulletSnail0.transform.position = startPosition;
	}
	//lv 16 - 4 ốc sên shoot 4 có sinh snail
	void ShootBulletSnailFourAndBornSnail ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs0 = bulletSnail0;
		GameObject bulletPrefabs1 = bulletSnail1;
		GameObject bulletPrefabs2 = bulletSnail2;
		GameObject bulletPrefabs3 = bulletSnail3;
		
		GameObject bulletPrefabs4 = snailObject;
		GameObject bulletPrefabs5 = snailSpecialObject;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		
		int i = Random.Range (1,4);
		if (i == 3) 
		{
			int j = Random.Range (1,4);
			if (j == 3) 
			{
				GameObject newBulletSnail5 = Instantiate (bulletPrefabs5) as GameObject;
				newBulletSnail5.transform.position = startPosition;
			}
			else
			{
				GameObject newBulletSnail4 = Instantiate (bulletPrefabs4) as GameObject;
				newBulletSnail4.transform.position = startPosition;
			}
		}
		
		
		// The snail spawns at the centre before this shift. Bullets then follow the +0.2, +0.6,
		// -0.2, -0.6 layout.
		startPosition.x +=0.2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletSnail1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSnail1.transform.position = startPosition;
		
		startPosition.x +=0.4f;
		
		GameObject newBulletSnail0 = Instantiate (bulletPrefabs0) as GameObject;
		newBulletSnail0.transform.position = startPosition;
		
		startPosition.x -=0.8f;
		
		GameObject newBulletSnail2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSnail2.transform.position = startPosition;
		
		startPosition.x -=0.4f;
		
		GameObject newBulletSnail3 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletSnail3.transform.position = startPosition;
	}
	
	//lv 17  - 4 ốc sên shoot 4 có sinh 2 snail
	void ShootBulletSnailFourAndBorn2Snail ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs0 = bulletSnail0;
		GameObject bulletPrefabs1 = bulletSnail1;
		GameObject bulletPrefabs2 = bulletSnail2;
		GameObject bulletPrefabs3 = bulletSnail3;
		
		GameObject bulletPrefabs4 = snailObject;
		GameObject bulletPrefabs5 = snailSpecialObject;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		
		// Both snails spawn together with a 1 in 3 chance. Each one is independently special with
		// a 1 in 3 chance.
		int k = Random.Range (1,4);
		if (k == 3) 
		{
			// The two snails go at +0.5 and -0.5. The closing +0.5 brings x back to the centre, so
			// the bullet layout is the same whether or not snails spawned.
			startPosition.x +=0.5f;
			int i = Random.Range (1,4);
			if (i == 3) 
			{
				GameObject newBulletSnail5 = Instantiate (bulletPrefabs5) as GameObject;
				newBulletSnail5.transform.position = startPosition;
			}
			else
			{
				GameObject newBulletSnail4 = Instantiate (bulletPrefabs4) as GameObject;
				newBulletSnail4.transform.position = startPosition;
			}
			startPosition.x -=1;
			
			int a = Random.Range (1,4);
			if (a == 3) 
			{
				GameObject newBulletSnail5 = Instantiate (bulletPrefabs5) as GameObject;
				newBulletSnail5.transform.position = startPosition;
			}
			else
			{
				GameObject newBulletSnail4 = Instantiate (bulletPrefabs4) as GameObject;
				newBulletSnail4.transform.position = startPosition;
			}
			
			startPosition.x +=0.5f;
		}
		
		startPosition.x +=0.2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletSnail1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSnail1.transform.position = startPosition;
		
		startPosition.x +=0.4f;
		
		GameObject newBulletSnail0 = Instantiate (bulletPrefabs0) as GameObject;
		newBulletSnail0.transform.position = startPosition;
		
		startPosition.x -=0.8f;
		
		GameObject newBulletSnail2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSnail2.transform.position = startPosition;
		
		startPosition.x -=0.4f;
		
		GameObject newBulletSnail3 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletSnail3.transform.position = startPosition;
	}
	
	//lv 18  - 4 ốc sên shoot 4 có sinh 3 snail
	void ShootBulletSnailFourAndBorn3Snail ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs0 = bulletSnail0;
		GameObject bulletPrefabs1 = bulletSnail1;
		GameObject bulletPrefabs2 = bulletSnail2;
		GameObject bulletPrefabs3 = bulletSnail3;
		
		GameObject bulletPrefabs4 = snailObject;
		GameObject bulletPrefabs5 = snailSpecialObject;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		
		int k = Random.Range (1,4);
		if (k == 3) 
		{
			int i = Random.Range (1,4);
			if (i == 3) 
			{
				GameObject newBulletSnail5 = Instantiate (bulletPrefabs5) as GameObject;
				newBulletSnail5.transform.position = startPosition;
			}
			else
			{
				GameObject newBulletSnail4 = Instantiate (bulletPrefabs4) as GameObject;
				newBulletSnail4.transform.position = startPosition;
			}
			// The snails go at 0, +1 and -1. The final +1 restores the centre before the bullets
			// are placed.
			startPosition.x +=1;
			
			int a = Random.Range (1,4);
			if (a == 3) 
			{
				GameObject newBulletSnail5 = Instantiate (bulletPrefabs5) as GameObject;
				newBulletSnail5.transform.position = startPosition;
			}
			else
			{
				GameObject newBulletSnail4 = Instantiate (bulletPrefabs4) as GameObject;
				newBulletSnail4.transform.position = startPosition;
			}
			startPosition.x -=2;
			
			int c = Random.Range (1,4);
			if (c == 3) 
			{
				GameObject newBulletSnail5 = Instantiate (bulletPrefabs5) as GameObject;
				newBulletSnail5.transform.position = startPosition;
			}
			else
			{
				GameObject newBulletSnail4 = Instantiate (bulletPrefabs4) as GameObject;
				newBulletSnail4.transform.position = startPosition;
			}
			startPosition.x +=1;
		}
		
		startPosition.x +=0.2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletSnail1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSnail1.transform.position = startPosition;
		
		startPosition.x +=0.4f;
		
		GameObject newBulletSnail0 = Instantiate (bulletPrefabs0) as GameObject;
		newBulletSnail0.transform.position = startPosition;
		
		startPosition.x -=0.8f;
		
		GameObject newBulletSnail2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSnail2.transform.position = startPosition;
		
		startPosition.x -=0.4f;
		
		GameObject newBulletSnail3 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletSnail3.transform.position = startPosition;
	}
	
	//lv 22 - châu chấu shoot 2 độ dốc hướng
	void ShootBulletLocustCheoNay2 ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletLocust1;
		GameObject bulletPrefabs2 = bulletLocust2;

		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2;
		startPosition.x -=0.4f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletLocust1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletLocust1.transform.position = startPosition;
		startPosition.x +=0.8f;		
		GameObject newBulletLocust2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletLocust2.transform.position = startPosition;
	}
	
	//lv 25 - châu chấu shoot 2 độ có 1 dạn đen xanh
	void ShootBulletLocustCheoNay2DanXanh1 ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletLocust1;
		GameObject bulletPrefabs2 = bulletLocust2;
		GameObject bulletPrefabs3 = bulletLocust3Xanh;

		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletLocust3 = Instantiate (bulletPrefabs3) as GameObject;
		// The third bullet is fired at the centre first. The other two go at -0.4 and +0.4.
		newBulletLocust3.transform.position = startPosition;
		startPosition.x -=0.4f;
		GameObject newBulletLocust1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletLocust1.transform.position = startPosition;
		startPosition.x +=0.8f;		
		GameObject newBulletLocust2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletLocust2.transform.position = startPosition;
	}
	
	//lv 31 - ruồi shoot 1 trái
	void ShootBulletRuoiLuon1Dan ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs = bulletFlyLeft;

		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletLeftFly = Instantiate (bulletPrefabs) as GameObject;
		newBulletLeftFly.transform.position = startPosition;
		
	}
	//lv 32 - ruồi shoot 2 dạn Tiêu chuẩn
	void ShootBulletRuoiLuon2Dan()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletFlyLeft;
		GameObject bulletPrefabs2 = bulletFlyRight;

		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		startPosition.x -=0.5f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletLeftFly = Instantiate (bulletPrefabs1) as GameObject;
		newBulletLeftFly.transform.position = startPosition;
		startPosition.x +=1f;		
		GameObject newBulletRightFly = Instantiate (bulletPrefabs2) as GameObject;
		newBulletRightFly.transform.position = startPosition;
	}
	
	//lv 34 - ruồi shoot 2 dạn Tiêu chuẩn có 1 dạn xanh đen
	void ShootBulletRuoiLuon2DanXanh1()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletFlyLeft;
		GameObject bulletPrefabs2 = bulletFlyRight;
		GameObject bulletPrefabs3 = bulletFlyBetween;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletBetweenFly = Instantiate (bulletPrefabs3) as GameObject;
		newBulletBetweenFly.transform.position = startPosition;
		startPosition.x -=0.5f;
		GameObject newBulletLeftFly = Instantiate (bulletPrefabs1) as GameObject;
		newBulletLeftFly.transform.position = startPosition;
		startPosition.x +=1f;		
		GameObject newBulletRightFly = Instantiate (bulletPrefabs2) as GameObject;
		newBulletRightFly.transform.position = startPosition;
	}
	//lv 35 - ruồi shoot 2 dạn Tiêu chuẩn có 2 dạn xanh đen
	void ShootBulletRuoiLuon2DanXanh2()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletFlyLeft;
		GameObject bulletPrefabs2 = bulletFlyRight;
		GameObject bulletPrefabs3 = bulletFlyBetween;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=1.5f;
		startPosition.x -=0.3f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletBetweenFly1 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletBetweenFly1.transform.position = startPosition;
		
		startPosition.x +=0.6f;
		
		GameObject newBulletBetweenFly2 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletBetweenFly2.transform.position = startPosition;
		
		startPosition.x -=0.8f;
		GameObject newBulletLeftFly = Instantiate (bulletPrefabs1) as GameObject;
		newBulletLeftFly.transform.position = startPosition;
		startPosition.x +=1f;		
		GameObject newBulletRightFly = Instantiate (bulletPrefabs2) as GameObject;
		newBulletRightFly.transform.position = startPosition;
	}
	
	//lv 42 - nhện shoot shoot 2 laser nhanh
	void ShootBulletSpiderThreeAndBornSilk()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletSpiderNormal;
		GameObject bulletPrefabs2 = bulletSpiderNormal;
		GameObject bulletPrefabs3 = bulletSpiderLaserFast;
		
		GameObject bulletPrefabs4 = silkSpider;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletSpider3 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletSpider3.transform.position = startPosition;
		
		// Silk spawns with a 1 in 3 chance here.
		int a = Random.Range (1,4);
		if (a == 3) 
		{
			GameObject newBulletSpider4 = Instantiate (bulletPrefabs4) as GameObject;
			newBulletSpider4.transform.position = startPosition;
		}
		
		startPosition.y +=1.5f;
		startPosition.x -=0.4f;
		GameObject newBulletSpider1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSpider1.transform.position = startPosition;
		
		startPosition.x +=0.8f;		
		GameObject newBulletSpider2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSpider2.transform.position = startPosition;
	}
	
	//lv ??? - nhện shoot shoot 2 laser nhanh
	void ShootBulletSpiderFourAndBornSilk()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletSpiderNormal;
		GameObject bulletPrefabs2 = bulletSpiderNormal;
		GameObject bulletPrefabs3 = bulletSpiderLaserFast;
		
		GameObject bulletPrefabs4 = silkSpider;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2;
		startPosition.x -=0.2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletSpider3 = Instantiate (bulletPrefabs3) as GameObject;
		// The layout is: laser at -0.2 (y -2), silk at 0, normals at -0.4 and +0.4 (y -0.5), and a
		// second laser at +0.6 (y -0.5).
		newBulletSpider3.transform.position = startPosition;
		
		startPosition.x +=0.2f;
		// The range is 1 to 2, so silk spawns with a 1 in 2 chance, at the centre.
		int a = Random.Range (1,3);
		if (a == 2) 
		{
			GameObject newBulletSpider4 = Instantiate (bulletPrefabs4) as GameObject;
			newBulletSpider4.transform.position = startPosition;
		}
		
		startPosition.y +=1.5f;
		startPosition.x -=0.4f;
		GameObject newBulletSpider1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletSpider1.transform.position = startPosition;
		
		startPosition.x +=0.8f;		
		GameObject newBulletSpider2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletSpider2.transform.position = startPosition;
		
		startPosition.x +=0.2f;
		GameObject newBulletSpider3A = Instantiate (bulletPrefabs3) as GameObject;
		newBulletSpider3A.transform.position = startPosition;
		startPosition.x -=0.2f;
	}
	
	//lv 57 - kiến shoot 3
	void ShootBulletAntThree()
	{
		
		// The three shots are spaced 0.4 s apart. They reuse the spider laser prefab.
		StartCoroutine(DelayTimeEnemyAntFire(0f));
		StartCoroutine(DelayTimeEnemyAntFire(0.4f));
		StartCoroutine(DelayTimeEnemyAntFire(0.8f));
    }
   
    /// <summary>
    /// The position is read after the wait, so each delayed shot comes from where the boss is at
    /// that moment, not where it was when the volley began. Coroutines started on this object stop
    /// if it is destroyed or deactivated.
    /// </summary>
    IEnumerator DelayTimeEnemyAntFire(float timeDelay)
    {
        yield return new WaitForSeconds(timeDelay);
        //làm thay cái khác
        GameObject bulletAntFastPrefabs = bulletSpiderLaserFast;

        //nhiệm vụ vị trí khởi tạo
        Vector3 startPosition = gameObject.transform.position;
        startPosition.y -=1.5f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletAntFast1 = Instantiate (bulletAntFastPrefabs) as GameObject;
		newBulletAntFast1.transform.position = startPosition;
		yield return 0;
    }

	//lv 58 - kiến shoot 4
	void ShootBulletAntFour()
	{
		StartCoroutine(DelayTimeEnemyAntFire(0f));
		StartCoroutine(DelayTimeEnemyAntFire(0.4f));
		StartCoroutine(DelayTimeEnemyAntFire(0.8f));
		// The last shot comes 1.2 s after the volley starts. This stays under the interval only
		// while speedShoot is greater than 1.2.
		StartCoroutine(DelayTimeEnemyAntFire(1.2f));
	}
	
	//lv 59 - kiến shoot 3 và sinh 2 kiến nâu
	void ShootBulletAntThreeAndBorn2Ant()
	{
		ShootBulletAntThree();
		
		// Only the object tagged EnemyHuge spawns ants, so a copy with another tag only fires.
		if(gameObject.tag=="EnemyHuge")
		{
			//nhiệm vụ vị trí khởi tạo
			Vector3 startPosition = gameObject.transform.position;
			
			// Both ants spawn together with a 1 in 3 chance, at x +0.3 and -0.3 at the boss's own
			// height.
			int k = Random.Range(1,4);
			if(k==3)
			{		
			
				startPosition.x +=0.3f;
								
				//làm thay cái khác
				GameObject bulletAntFastPrefabs = antKienNau;
				
				//nhiệm vụ khởi tạo
				GameObject newBulletAntFast1 = Instantiate (bulletAntFastPrefabs) as GameObject;
				newBulletAntFast1.transform.position = startPosition;
				
				startPosition.x -=0.6f;
				
				GameObject newBulletAntFast2 = Instantiate (bulletAntFastPrefabs) as GameObject;
				newBulletAntFast2.transform.position = startPosition;
				
			}
		}
	}
	
	//lv 60 - kiến shoot 4 và sinh 3 kiến
	void ShootBulletAntFourAndBorn3Ant()
	{
		ShootBulletAntFour();
		
		
		if(gameObject.tag=="EnemyHuge")
		{
			//nhiệm vụ vị trí khởi tạo
			Vector3 startPosition = gameObject.transform.position;
			
			int k = Random.Range(1,4);
			if(k==3)
			{
				//làm thay cái khác
				GameObject bulletAntFastPrefabs1 = antKienNau;
				GameObject bulletAntFastPrefabs2 = antKienDoFast;
				
				//nhiệm vụ khởi tạo
				GameObject newBulletAntFast1 = Instantiate (bulletAntFastPrefabs1) as GameObject;
				newBulletAntFast1.transform.position = startPosition;
								
				startPosition.x +=0.5f;
				int a = Random.Range(1,4);
				if(a==3)
				{
					GameObject newBulletAntFast2 = Instantiate (bulletAntFastPrefabs2) as GameObject;
					newBulletAntFast2.transform.position = startPosition;
				}
				else
				{
					GameObject newBulletAntFast3 = Instantiate (bulletAntFastPrefabs1) as GameObject;
					newBulletAntFast3.transform.position = startPosition;
				}
				
				startPosition.x -=1;
				
				GameObject newBulletAntFast4 = Instantiate (bulletAntFastPrefabs1) as GameObject;
				newBulletAntFast4.transform.position = startPosition;
				
			}
		}
	}
	
	//lv 62 - kiến shoot 5
	void ShootBulletAntFive()
	{
		StartCoroutine(DelayTimeEnemyAntFire(0f));
		StartCoroutine(DelayTimeEnemyAntFire(0.35f));
		StartCoroutine(DelayTimeEnemyAntFire(0.7f));
		StartCoroutine(DelayTimeEnemyAntFire(1.05f));
		// The five shots span 1.4 s at 0.35 s spacing.
		StartCoroutine(DelayTimeEnemyAntFire(1.4f));
	}
	
	//lv 63 - kiến shoot 5 và sinh 4 kiến thong lệ
	void ShootBulletAntFiveAndBorn4Ant()
	{
		ShootBulletAntFive();
		
		if(gameObject.tag=="EnemyHuge")
		{
			//nhiệm vụ vị trí khởi tạo
			Vector3 startPosition = gameObject.transform.position;
			
			int k = Random.Range(1,4);
			if(k==3)
			{
				//làm thay cái khác
				GameObject bulletAntFastPrefabs1 = antKienNau;
				GameObject bulletAntFastPrefabs2 = antKienDoFast;
				
				// The four ants land at +0.7, +0.4, -0.2 and -0.6. The third slot has a 1 in 3
				// chance to be the fast red ant.
				startPosition.x +=0.7f;
				GameObject newBulletAntFast1 = Instantiate (bulletAntFastPrefabs1) as GameObject;
				newBulletAntFast1.transform.position = startPosition;
				
				startPosition.x -=0.3f;
				GameObject newBulletAntFast2 = Instantiate (bulletAntFastPrefabs1) as GameObject;
				newBulletAntFast2.transform.position = startPosition;
				
				startPosition.x -=0.6f;
				// nhiệm vụ khởi tạo
				
				int a = Random.Range(1,4);
				if(a==3)
				{
					GameObject newBulletAntFast3 = Instantiate (bulletAntFastPrefabs2) as GameObject;
					newBulletAntFast3.transform.position = startPosition;
				}
				else
				{
					GameObject newBulletAntFast3 = Instantiate (bulletAntFastPrefabs1) as GameObject;
					newBulletAntFast3.transform.position = startPosition;
				}				
				
				startPosition.x -=0.4f;
				GameObject newBulletAntFast5 = Instantiate (bulletAntFastPrefabs1) as GameObject;
				newBulletAntFast5.transform.position = startPosition;
				
			}
		}
	}
	
	//lv 65 - Đuôi nhảy bắn 1
	void ShootBulletNhangDuoi1 ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs = bulletNhangDuoi1;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletBird1 = Instantiate (bulletPrefabs) as GameObject;
		newBulletBird1.transform.position = startPosition;
		
	}
	
	//lv 66 - Đuôi nhảy bắn 2
	void ShootBulletNhangDuoi2 ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletNhangDuoi1;
		GameObject bulletPrefabs2 = bulletNhangDuoi2;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2f;
		startPosition.x -=0.75f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletBird1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletBird1.transform.position = startPosition;
		startPosition.x +=1.5f;
		GameObject newBulletBird2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletBird2.transform.position = startPosition;
		
	}
	
	//lv 67 - Đuôi nhảy bắn 3
	void ShootBulletNhangDuoi3 ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletNhangDuoi1;
		GameObject bulletPrefabs2 = bulletNhangDuoi2;
		GameObject bulletPrefabs3 = bulletNhangDuoi3;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletBird3 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletBird3.transform.position = startPosition;
		
		// The offsets are 0, -1 and then +2, since +3 is applied from -1.
		startPosition.x -=1;
		GameObject newBulletBird1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletBird1.transform.position = startPosition;
		
		startPosition.x +=3f;
		GameObject newBulletBird2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletBird2.transform.position = startPosition;
		
	}
	
	//lv 68 tận dụng bắn xanh
	void ShootBulletXanh ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs3 = bulletLocust3Xanh;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2f;
		// This uses the locust green bullet at -0.75. That spot is the same as the first bullet of
		// ShootBulletNhangDuoi2.
		startPosition.x -=0.75f;
		
		
		GameObject newBulletXanh = Instantiate (bulletPrefabs3) as GameObject;
		newBulletXanh.transform.position = startPosition;
	}
	
	//lv 69 loại 2 shoot2
	void ShootBulletNhangDuoi2VaXanh ()
	{
		// Both calls read the current position, so their offsets are measured from the same point.
		ShootBulletXanh();
		ShootBulletNhangDuoi2();
	}
	
	//lv 70 loại 2 shoot3
	void ShootBulletNhangDuoi3VaXanh ()
	{
		ShootBulletXanh();
		ShootBulletNhangDuoi3();
	}
	
	//lv 77 bò ngứa chéo shoot 2 (2 , 3 chéo)
	void ShootBulletBoNgua2Cheo ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs2 = bulletBoNguaCheo2;
		GameObject bulletPrefabs3 = bulletBoNguaCheo3;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2.2f;
		startPosition.x -=0.4f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletBoNgua1 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletBoNgua1.transform.position = startPosition;
		startPosition.x +=0.8f;
		GameObject newBulletBoNgua2 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletBoNgua2.transform.position = startPosition;
		
	}
	
	//lv 78 bò ngứa chéo shoot 3 (1, 2 , 3 chéo)
	void ShootBulletBoNgua3Cheo ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs1 = bulletBoNguaCheo1;
		GameObject bulletPrefabs2 = bulletBoNguaCheo2;
		GameObject bulletPrefabs3 = bulletBoNguaCheo3;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2.2f;
		
		//nhiệm vụ khởi tạo
		GameObject newBulletBoNgua1 = Instantiate (bulletPrefabs1) as GameObject;
		newBulletBoNgua1.transform.position = startPosition;
		
		startPosition.x -=0.4f;
		
		GameObject newBulletBoNgua2 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletBoNgua2.transform.position = startPosition;
		
		startPosition.x +=0.8f;
		
		GameObject newBulletBoNgua3 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletBoNgua3.transform.position = startPosition;
		
	}
	
	//lv 79 bò ngứa chéo shoot 4  - 2 -> 2* ( 2 chéo , 3 chéo)
	void ShootBulletBoNgua4Cheo ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs2 = bulletBoNguaCheo2;
		GameObject bulletPrefabs3 = bulletBoNguaCheo3;
		GameObject bulletPrefabs2B = bulletBoNguaCheo2B;
		GameObject bulletPrefabs3B = bulletBoNguaCheo3B;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2.2f;
		
		
		// The four bullets land at +0.2, +0.6, -0.2 and -0.6. The 3 and 3B bullets are on the
		// right, and the 2 and 2B bullets are on the left.
		startPosition.x +=0.2f;
		//nhiệm vụ khởi tạo
		GameObject newBulletBoNgua1 = Instantiate (bulletPrefabs3) as GameObject;
		newBulletBoNgua1.transform.position = startPosition;
		
		startPosition.x +=0.4f;
		
		GameObject newBulletBoNgua2 = Instantiate (bulletPrefabs3B) as GameObject;
		newBulletBoNgua2.transform.position = startPosition;
		
		startPosition.x -=0.8f;
		GameObject newBulletBoNgua3 = Instantiate (bulletPrefabs2) as GameObject;
		newBulletBoNgua3.transform.position = startPosition;
		
		startPosition.x -=0.4f;
		
		GameObject newBulletBoNgua4 = Instantiate (bulletPrefabs2B) as GameObject;
		newBulletBoNgua4.transform.position = startPosition;
		
	}
	
	void ShootBulletBoNguaLaserXanhDuoi ()
	{
		//làm thay cái khác
		GameObject bulletPrefabs3 = bulletBoNguaLaserDuoi;
		
		//nhiệm vụ vị trí khởi tạo
		Vector3 startPosition = gameObject.transform.position;
		startPosition.y -=2f;
		
		
		GameObject newBulletXanh = Instantiate (bulletPrefabs3) as GameObject;
		newBulletXanh.transform.position = startPosition;
	}
	
	//lv 83 - loại1 shoot 3 chéo kèm 1 xanh dưới
	void ShootBulletBoNgua3CheoVa1Duoi()
	{
		// The laser starts 2 below the centre. The diagonal bullets start 2.2 below it.
		ShootBulletBoNguaLaserXanhDuoi();
		ShootBulletBoNgua3Cheo();
	}
	
	
	//lv 84 - loại2 shoot 4 chéo kèm 1 xanh dưới
	void ShootBulletBoNgua4CheoVa1Duoi()
	{
		ShootBulletBoNguaLaserXanhDuoi();
		ShootBulletBoNgua4Cheo();
	}
	
	
#endregion
}
