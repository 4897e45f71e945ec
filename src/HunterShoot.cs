using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fires one action per frame in priority order: fire ball, then nuclear bomb, then rocket, then
/// the automatic gun on its speedShoot interval. Also refreshes every weapon-count label.
/// </summary>
public class HunterShoot : MonoBehaviour
{
    private float lastShootTime;
    private float lastShootRocketTime;
    public float timeBeginLeftGun;
    public float timeBeginRightGun;

    private Hunter hunter;

    public Text numberRocketLabel;
    public Text numberSpecialFireBallLabel;
    public Text numberSpecialFireBallLabelLeft;
    public Text numberSpecialNuclearBombLabel;
    public Text numberSpecialNuclearBombLabelLeft;
    public Text numberFireCircleProtectLabel;
    public Text numberFireCircleProtectLabelLeft;
    public Text numberLaserCircleProtectLabel;
    public Text numberLaserCircleProtectLabelLeft;
    public Text numberLaserShootLabel;
    public Text numberLaserShootLabelLeft;

    public GameObject fireBall;

    // Use this for initialization
    void Start()
    {
        lastShootTime = Time.time;
        lastShootRocketTime = Time.time;

        hunter = gameObject.GetComponent<Hunter>();

        // Rocket stock always starts at 0 each scene, because it is not among the values saved in
        // PlayerPrefs.
        hunter.numberRocketLoaded = 0;
    }

    // Update is called once per frame
    void Update()
    {
        numberRocketLabel.GetComponent<Text>().text = "" + hunter.numberRocketLoaded;   // hien thi ra so rocket bullet chieu duoc
        numberSpecialFireBallLabel.GetComponent<Text>().text = "" + hunter.numberSpecialFireBall;   // hien thi ra so vu khi chieu duoc
        numberSpecialFireBallLabelLeft.GetComponent<Text>().text = "" + hunter.numberSpecialFireBall;   // hien thi ra so vu khi chieu duoc
        numberSpecialNuclearBombLabel.GetComponent<Text>().text = "" + hunter.numberSpecialNuclearBomb;   // hien thi ra so vu khi chieu duoc
        numberSpecialNuclearBombLabelLeft.GetComponent<Text>().text = "" + hunter.numberSpecialNuclearBomb;   // hien thi ra so vu khi chieu duoc
        numberFireCircleProtectLabel.GetComponent<Text>().text = "" + hunter.numberFireCircleProtect;   // hien thi ra so vu khi chieu duoc
        numberFireCircleProtectLabelLeft.GetComponent<Text>().text = "" + hunter.numberFireCircleProtect;   // hien thi ra so vu khi chieu duoc
        numberLaserCircleProtectLabel.GetComponent<Text>().text = "" + hunter.numberLaserCircleProtect;   // hien thi ra so vu khi chieu duoc
        numberLaserCircleProtectLabelLeft.GetComponent<Text>().text = "" + hunter.numberLaserCircleProtect;   // hien thi ra so vu khi chieu duoc
        numberLaserShootLabel.GetComponent<Text>().text = "" + hunter.numberLaserShoot;   // hien thi ra so vu khi chieu duoc
        numberLaserShootLabelLeft.GetComponent<Text>().text = "" + hunter.numberLaserShoot;   // hien thi ra so vu khi chieu duoc

        // Adds one rocket every timeLoadRocket seconds, up to a maximum of 10. rocketBulletLoaded
        // is set but never cleared here.
        if ((Time.time - lastShootRocketTime) > hunter.timeLoadRocket)
        {
            hunter.rocketBulletLoaded = true;
            hunter.numberRocketLoaded++;
            if (hunter.numberRocketLoaded > 10)   // so luong chieu rocket toi da
            {
                hunter.numberRocketLoaded = 10;
            }
            lastShootRocketTime = Time.time;
        }
        if ((hunter.shootSpecialFireBall == true) && (hunter.numberSpecialFireBall > 0))  // neu shootSpecialFireBall == true va so luong fireBall >0
        {
            ShootSpecialFireBall();
            hunter.numberSpecialFireBall--;
            hunter.shootSpecialFireBall = false;
        }
        else if ((hunter.shootSpecialNuclearBomb == true) && (hunter.numberSpecialNuclearBomb > 0))  // neu shootSpecialNuclearBomb == true va so luong nuclearBomb >0
        {
            ShootSpecialNuclearBomb();
            hunter.numberSpecialNuclearBomb--;
            hunter.shootSpecialNuclearBomb = false;
        }
        else if ((hunter.shootSpecialNuclearBomb == true) && (hunter.numberSpecialNuclearBomb > 0))
        {
            hunter.useFireCircleProtect = true;
            hunter.numberFireCircleProtect--;
        }
        else if ((hunter.shootRocketBulletOK == true) && (hunter.numberRocketLoaded > 0))  // neu shootRocketOK == true va so luong dan > 0
        {
            ShootBulletRocket();
            hunter.numberRocketLoaded--;
            hunter.shootRocketBulletOK = false;


        }
        else
        {

            // Any special shot that fires skips normal fire for that frame but leaves
            // lastShootTime unchanged, so the gun fires on the next frame if it is due.
            if (Time.time - lastShootTime > hunter.speedShoot)
            {
                if (hunter.shootBulletFire == false)
                {
                    ShootBulletNormal();
                    if (hunter.haveGunLeft)
                    {
                        ShootLeftGun();
                    }
                    if (hunter.haveGunRight)
                    {
                        ShootRightGun();
                    }
                    lastShootTime = Time.time;

                    hunter.shootRocketBulletOK = false;
                }

                // This is a separate if, not an else, but the two checks exclude each other, so
                // exactly one kind of bullet fires per tick.
                if (hunter.shootBulletFire == true)
                {
                    ShootBulletFire();
                    if (hunter.haveGunLeft)
                    {
                        ShootLeftGunFire();
                    }
                    if (hunter.haveGunRight)
                    {
                        ShootRightGunFire();
                    }
                    lastShootTime = Time.time;

                    hunter.shootRocketBulletOK = false;
                }


            }
        }
    }

    void ShootBulletNormal()
    {
        GameObject gunBulletForShoot = hunter.bullet;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 1;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;
    }

    void ShootBulletFire()
    {
        GameObject gunBulletForShoot = hunter.bulletFire;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 1;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;
    }

    void ShootBulletRocket()
    {
        GameObject gunBulletForShoot = hunter.rocketBullet;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 1;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;
    }

    /// <summary>
    /// Spawns the fire ball at the Hunter's own position and rotation, not 1 unit above it like the
    /// other shots.
    /// </summary>
    public void ShootSpecialFireBall()
    {
        Instantiate(fireBall,
            hunter.transform.position, hunter.transform.localRotation);
    }

    public void ShootSpecialNuclearBomb()
    {
        GameObject gunBulletForShoot = hunter.nuclearBomb;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 1;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;
    }

    /// <summary>
    /// The side guns spawn 0.6 to the side and 0.5 up, lower than the main gun's offset of 1.
    /// </summary>
    void ShootLeftGun()   // bắn ra gun bên trái
    {
        GameObject gunBulletForShoot = hunter.bullet;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 0.5f;
        posInit.x -= 0.6f;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;
    }

    void ShootRightGun()  // bắn ra gun bên phải
    {
        GameObject gunBulletForShoot = hunter.bullet;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 0.5f;
        posInit.x += 0.6f;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;
    }

    void ShootLeftGunFire()   // bắn ra gun bên trái
    {
        GameObject gunBulletForShoot = hunter.bulletFire;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 0.5f;
        posInit.x -= 0.6f;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;
    }

    void ShootRightGunFire()  // bắn ra gun bên phải
    {
        GameObject gunBulletForShoot = hunter.bulletFire;

        Vector3 posInit = gameObject.transform.position;
        posInit.y += 0.5f;
        posInit.x += 0.6f;

        GameObject temGun = Instantiate(gunBulletForShoot) as GameObject;
        temGun.transform.position = posInit;

    }
}
