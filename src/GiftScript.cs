using UnityEngine;

/// <summary>
/// A falling power-up. It drifts down, is held inside the screen's side edges, and applies its
/// effect to the Hunter on contact, chosen by the gift's own tag.
/// </summary>
public class GiftScript : MonoBehaviour {

	private Vector3 posNew;
	public float maxSpeed;

	private GameManagerOK gameManager;
	private ButtonControl buttonControl;
	private Hunter hunter;
	private HunterShoot hunterShoot;

	public AudioSource audiosrc;
	public AudioClip auGift;
	
	// Use this for initialization
	void Start () {
		
		GameObject managerGame = GameObject.Find("ManagerGame");
		gameManager = managerGame.GetComponent<GameManagerOK>();
		buttonControl = managerGame.GetComponent<ButtonControl>();
		GameObject hunterTemp = GameObject.FindGameObjectWithTag("Hunter");
		hunter = hunterTemp.GetComponent<Hunter>();
		
		audiosrc = this.gameObject.GetComponent<AudioSource>();
		
		// The pickup sound plays when the gift spawns, not when it is collected.
		audiosrc.PlayOneShot(auGift, 0.8F);
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 currentPos = this.transform.position;
		float heightMove =  maxSpeed * Time.deltaTime;
		
		posNew.x = currentPos.x;
		posNew.y = currentPos.y - heightMove ;
		
		this.transform.position = posNew; 
		
		// The gift is destroyed once it falls below y = -7 in world units. GioiHanDiChuyen still
		// runs on the same frame, because Destroy takes effect only at the end of the frame.
		if (posNew.y < -7.0)  // deu thanh dan bay xuong duoi man hinh thi huy
		{
			Destroy(this.gameObject);
		}
		
		GioiHanDiChuyen();
	}
	
	void OnCollisionEnter2D (Collision2D other)
	{
		Debug.Log("va cham");
		
		if (other.gameObject.tag == "Hunter")  // neu va cham vao Hunter
		{
			AudioSource audio = this.gameObject.GetComponent<AudioSource>();
			// PlayClipAtPoint is used so the sound keeps playing after this object is destroyed
			// just below.
			AudioSource.PlayClipAtPoint(audio.clip,this.transform.position);
			
			Debug.Log (" VA CHAM VOI Hunter");

			if(this.gameObject.tag == "GiftBonusHeart")  // neu la gift bonus heart
			{
				// A heart adds 200 to the life value, not 1, so life is handled as a pooled
				// amount.
				gameManager.NumberLife += 200;
			}
			if(this.gameObject.tag == "GiftBonusGold")  // neu la gift bonus gold
			{
				gameManager.NumberScore += 200;
			}
			if(this.gameObject.tag == "GiftBonusFireBall")  //neu la qua tang bonus fire ball
			{
				hunter.numberSpecialFireBall ++;
				CanUseSpecialFireBall();
			}
			if(this.gameObject.tag == "GiftBonusNuclearBomb")  // neu la qua tang bonus nuclear bomb
			{
				hunter.numberSpecialNuclearBomb ++;
				CanUseSpecialNuclearBomb();
			}
			if(this.gameObject.tag == "GiftFastGunLeft")  // neu la qua tang fast gun left
			{
				hunter.beginCountTimeGunLeft = true;
			}
			if(this.gameObject.tag == "GiftFastGunRight")  //neu la qua tang fast gun right
			{
				hunter.beginCountTimeGunRight = true;
			}
			// A double gun starts both side-gun timers; Hunter then handles each one on its own
			// 20-second clock.
			if(this.gameObject.tag == "GiftFastGunDouble")  // neu la qua tang fast gun Double
			{
				hunter.beginCountTimeGunLeft = true;
				hunter.beginCountTimeGunRight = true;
			}
			if(this.gameObject.tag == "GiftFastFireCircleProtect")  //neu la qua tang fire circle protect
			{
				hunter.numberFireCircleProtect ++;
				CanUseFireCircleProtect();
			}
			if(this.gameObject.tag == "GiftFastLaserCircleProtect")  //neu la qua tang laser circle protect
			{
				hunter.numberLaserCircleProtect ++;
				CanUseLaserCircleProtect();
			}
			if(this.gameObject.tag == "GiftBulletFire")  //neu la qua tang bullet fire
			{
				hunter.beginFireBullet = true;
			}
			if(this.gameObject.tag == "GiftLaserShoot")  //neu la qua tang laser shoot
			{
				hunter.numberLaserShoot++;
				CanUseLaserShoot();
			}


			Destroy(this.gameObject);
		}
	}
	
	/// <summary>
	/// Clamps x to the camera's visible half-width. That half-width is orthographicSize times the
	/// aspect ratio; for example, size 5 at 16:9 gives about 8.9, so x stays between about -7.3 and
	/// 8.4. The margins are uneven: 0.5 on the right and 1.6 on the left.
	/// </summary>
	void GioiHanDiChuyen ()  // gioi han di chuyen cua qua tang
	{
		Vector3 pos = this.transform.position;
		
		float ratio = (float)Screen.width/Screen.height;
		float borderX = Camera.main.orthographicSize * ratio;
		
		
		if(pos.x + 0.5f  > borderX)
		{
			pos.x = borderX - 0.5f;
		}
		if(pos.x - 1.6f < -borderX)
		{
			pos.x = -borderX +1.6f;
		}
		
		this.transform.position = pos;
		
	}

	/// <summary>
	/// Each CanUse method only unlocks the matching button on ButtonControl. The counts themselves
	/// live on Hunter.
	/// </summary>
	void CanUseSpecialFireBall()  // kich hoat kha nang su dung Special FileBall
	{			
		buttonControl.canChosseSpecialFireBall = true;
	}

	void CanUseSpecialNuclearBomb()  // kich hoat kha nang su dung Special Nuclear Bomb
	{
		buttonControl.canChosseSpecialNuclearBomb = true;
	}

	void CanUseFireCircleProtect()  // kich hoat kha nang su dung Fire Circle Protect
	{
		buttonControl.canChosseFireCircleProtect = true;
	}

	void CanUseLaserCircleProtect()  // kich hoat kha nang su dung Laser Circle Protect
	{
		buttonControl.canChosseLaserCircleProtect = true;
	}

	void CanUseLaserShoot()  // kich hoat kha nang su dung Laser Shoot
	{
		buttonControl.canChosseLaserShoot = true;
	}


}
