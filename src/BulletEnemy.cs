/*
 * Moves an enemy shot downward each frame, with sideways motion chosen by its tag, and damages the
 * player on contact. changeMove holds the sideways direction: Start seeds it from the tag, and the
 * border clamp in FixedUpdate flips it when the shot reaches a side, so bouncing shots reverse.
 */
using UnityEngine;

public class BulletEnemy : MonoBehaviour {

	public int damage;
	public float maxBulletSpeed;
	public float bulletCrossX;
	private Vector3 posNew;
	public bool changeMove;
	private GameManagerOK gameManager;
	private GameObject explosiveBullet;
	// Use this for initialization
	void Start () {
		GameObject managerGame = GameObject.Find("ManagerGame");
		gameManager = managerGame.GetComponent<GameManagerOK>();
		if (gameObject.tag == "BulletCrossXNayTuongTrai" || gameObject.tag == "BulletRuoiLuonTrai"){
			changeMove = true;
		}
		if (gameObject.tag == "BulletCrossXNayTuongPhai" || gameObject.tag == "BulletRuoiLuonPhai"){
			changeMove = false;
		}
		explosiveBullet = Resources.Load("EffectExplosiveBullet") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 posTemp= transform.position;
		float bulletSpeed = maxBulletSpeed * Time.deltaTime;
		// The sideways step is a fixed amount per frame, not scaled by frame time, so the
		// timeScale checks are what stop sideways drift while the game is paused.
		if (gameObject.tag == "BulletCrossX" && Time.timeScale != 0){
			posNew.x = posTemp.x - bulletCrossX;
		}else{
			posNew.x = posTemp.x;
		}
		posNew.y = posTemp.y - bulletSpeed;
		if (gameObject.tag == "BulletCrossXNayTuongTrai" || gameObject.tag == "BulletCrossXNayTuongPhai"){
			if (changeMove && Time.timeScale != 0){
				posNew.x = posTemp.x - bulletCrossX;
			}
			if (!changeMove && Time.timeScale != 0){
				posNew.x = posTemp.x + bulletCrossX;
			}
		}
		if (gameObject.tag == "BulletRuoiLuonTrai" || gameObject.tag == "BulletRuoiLuonPhai"){
			if (changeMove && Time.timeScale != 0){
				// The step grows with height. With bulletCrossX 0.01, at y = 3 the shot moves 0.03
				// a frame, and below y = 0 it turns the other way.
				posNew.x = posTemp.x - (posTemp.y * bulletCrossX);
			}
			if (!changeMove && Time.timeScale != 0){
				posNew.x = posTemp.x + (posTemp.y * bulletCrossX);
			}
		}

		transform.position = posNew;

		if (posNew.y < - 6){
			Destroy(gameObject);
		}
	}

	void FixedUpdate() {
		
		GioiHanDiChuyen();
	}
	
	void GioiHanDiChuyen(){
		Vector3 posNew = transform.position;
		float ratio = (float)Screen.width/Screen.height;
		// Half the view width. For example, size 5 at 16:9 gives about 8.89, so x is held between
		// about -7.29 and 8.39.
		float borderX = Camera.main.orthographicSize * ratio;
		if (posNew.x + 0.5f > borderX)
		{
			posNew.x = borderX - 0.5f;
			changeMove = !changeMove;
		}
		if (posNew.x - 1.6f < -borderX)
		{
			posNew.x = -borderX + 1.6f;
			changeMove = !changeMove;
		}
		transform.position = posNew;
	}

	void OnCollisionEnter2D (Collision2D other){
		if (other.gameObject.tag == "Hunter"){
			Debug.Log (" VA CHAM VOI Hunter");
			Instantiate (explosiveBullet, gameObject.transform.position, gameObject.transform.localRotation);//hien effect no
			gameManager.NumberLife -= damage;
			Camera.main.GetComponent<CameraShake>().Shake();
			Destroy (gameObject);
		

		}
		// Laser shields stop every enemy shot except those tagged BulletEnemyLaser.
		if (other.gameObject.tag == "LaserCircleProtect"  && gameObject.tag != "BulletEnemyLaser"){
			Instantiate (explosiveBullet, gameObject.transform.position, gameObject.transform.localRotation);//hien effect no
			Destroy (gameObject);

		}
	}
}
