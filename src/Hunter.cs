using UnityEngine;

/// <summary>
/// Holds the player's weapon stock, power-up flags and timers. HunterShoot reads these values, and
/// gifts and buttons set them.
/// </summary>
public class Hunter : MonoBehaviour
{
    public GameObject bullet;
    public GameObject rocketBullet;
    public GameObject nuclearBomb;

    public bool shootRocketBulletOK;
    public bool rocketBulletLoaded;

    public float timeLoadRocket;
    public int numberRocketLoaded;
    public int numberEnergyHunter = 500;

    public float speedShoot;

    public bool shootSpecialFireBall;
    public int numberSpecialFireBall;  // so luong chieu fireBall mang di

    public bool shootSpecialNuclearBomb;
    public int numberSpecialNuclearBomb;  // so luong chieu bomb mang di

    public bool useFireCircleProtect;
    public int numberFireCircleProtect;  // so luong hinh cau bao ve mang di

    public bool useLaserCircleProtect;
    public int numberLaserCircleProtect;  // so luong hinh cau bao ve mang di

    public bool useLaserShoot;
    public int numberLaserShoot;  // so luong Laser ban di

    public bool beginCountTimeGunLeft;
    private float timeBeginHaveGunLeft;

    public bool beginCountTimeGunRight;
    private float timeBeginHaveGunRight;

    public bool beginCountTimeFireCircleProtect;
    private float timeBeginHaveFireCircleProtect;

    public bool beginCountTimeLaserCircleProtect;
    private float timeBeginHaveLaserCircleProtect;

    public bool beginCountTimeLaserShoot;
    private float timeBeginHaveLaserShoot;

    public bool haveGunLeft;
    public bool haveGunRight;
    public bool haveFireCircleProtect;
    public bool haveLaserCircleProtect;
    public bool haveLaserShoot;

    private GameObject gunLeft;
    private GameObject gunRight;
    private GameObject fireCircleProtect;
    private GameObject laserCircleProtect;
    private GameObject laserShoot;

    public bool shootBulletFire;
    public GameObject bulletFire;

    public bool beginFireBullet;
    private float timeBeginHaveFireBullet;

    public Animator animEffectLoadRocket;


    // Use this for initialization
    void Start()
    {
        // The first stage of each world (Level1 to Level10) saves the values set in the inspector
        // as the starting stats. Every other scene loads the values saved earlier instead. This
        // is how stats carry from one stage to the next.
        if (Application.loadedLevelName == "Level1" ||
            Application.loadedLevelName == "Level2" ||
            Application.loadedLevelName == "Level3" ||
            Application.loadedLevelName == "Level4" ||
            Application.loadedLevelName == "Level5" ||
            Application.loadedLevelName == "Level6" ||
            Application.loadedLevelName == "Level7" ||
            Application.loadedLevelName == "Level8" ||
            Application.loadedLevelName == "Level9" ||
            Application.loadedLevelName == "Level10")
        {
            PlayerPrefs.SetFloat("numbertimeLoadBullet3", speedShoot);
            PlayerPrefs.SetFloat("numbertimeLoadRocket", timeLoadRocket);
            PlayerPrefs.SetInt("numberEnergy", numberEnergyHunter);

            PlayerPrefs.SetInt("numberFireBall", numberSpecialFireBall);
            PlayerPrefs.SetInt("numberNuclearBomb", numberSpecialNuclearBomb);
            PlayerPrefs.SetInt("numberFireCircle", numberFireCircleProtect);
            PlayerPrefs.SetInt("numberLaserCircle", numberLaserCircleProtect);
            PlayerPrefs.SetInt("numberLaserShoot", numberLaserShoot);
        }
        else
        {
            // If a key was never saved, PlayerPrefs returns 0. A timeLoadRocket of 0 then makes
            // the animator speed below infinite.
            speedShoot = PlayerPrefs.GetFloat("numbertimeLoadBullet3");
            timeLoadRocket = PlayerPrefs.GetFloat("numbertimeLoadRocket");
            numberEnergyHunter = PlayerPrefs.GetInt("numberEnergy");

            numberSpecialFireBall = PlayerPrefs.GetInt("numberFireBall");
            numberSpecialNuclearBomb = PlayerPrefs.GetInt("numberNuclearBomb");
            numberFireCircleProtect = PlayerPrefs.GetInt("numberFireCircle");
            numberLaserCircleProtect = PlayerPrefs.GetInt("numberLaserCircle");
            numberLaserShoot = PlayerPrefs.GetInt("numberLaserShoot");
        }

        haveGunLeft = false;
        haveGunRight = false;
        haveFireCircleProtect = false;
        haveLaserCircleProtect = false;
        haveLaserShoot = false;

        gunLeft = GameObject.Find("GunLeft");
        gunRight = GameObject.Find("GunRight");
        fireCircleProtect = GameObject.Find("FireCircleProtect");
        laserCircleProtect = GameObject.Find("LaserCircleProtect");
        laserShoot = GameObject.Find("ShootLaser");

        // Sets the reload animation speed so one reload loop lasts timeLoadRocket seconds; for
        // example, 12 / 3 = 4x. This assumes the clip is 12 seconds long at speed 1.
        animEffectLoadRocket.speed = 12.0f / timeLoadRocket;
    }

    // Update is called once per frame
    void Update()
    {
        // neu beginCountTimeGun = true
        // chuyen trang thai haveGun = true
        // reset timeBeginCountTimeGun = thoi gian hien tai  , chuyen beginCountTimeGun = false
        if (beginCountTimeGunLeft == true)
        {
            haveGunLeft = true;
            timeBeginHaveGunLeft = Time.time;
            beginCountTimeGunLeft = false;
        }

        if (haveGunLeft == false)  // neu khong co qua tang gunLeft thi gunLeft = false
        {
            gunLeft.SetActive(false);
        }
        else
        {
            gunLeft.SetActive(true);
        }


        // The start time defaults to 0, so before the first pickup this check is already true once
        // 20 seconds of play have passed. Picking up another gun while one is active restarts the
        // 20 seconds.
        if ((Time.time - timeBeginHaveGunLeft) >= 20.0f)
        {
            haveGunLeft = false;
        }

        //------
        if (beginCountTimeGunRight == true)
        {
            haveGunRight = true;
            timeBeginHaveGunRight = Time.time;
            beginCountTimeGunRight = false;
        }

        if (haveGunRight == false)  // neu khong co qua tang gunRight thi gunRight = false
        {
            gunRight.SetActive(false);
        }
        else
        {
            gunRight.SetActive(true);
        }


        if ((Time.time - timeBeginHaveGunRight) >= 20.0f)
        {
            haveGunRight = false;
        }

        //-----
        if (useFireCircleProtect == true && numberFireCircleProtect > 0) // neu so luong qua tang > 0
        {
            haveFireCircleProtect = true;
            numberFireCircleProtect--;

            timeBeginHaveFireCircleProtect = Time.time;
            useFireCircleProtect = false;
        }

        if (haveFireCircleProtect == false)  // neu khong co qua tang fireCircleProtect thi fireCircleProtect = false
        {
            fireCircleProtect.SetActive(false);
        }
        else
        {
            fireCircleProtect.SetActive(true);
        }

        if ((Time.time - timeBeginHaveFireCircleProtect) >= 15.0f)
        {
            haveFireCircleProtect = false;
        }

        //-----
        if (useLaserCircleProtect == true && numberLaserCircleProtect > 0) // neu so luong qua tang > 0
        {
            haveLaserCircleProtect = true;
            numberLaserCircleProtect--;

            timeBeginHaveLaserCircleProtect = Time.time;
            useLaserCircleProtect = false;
        }

        if (haveLaserCircleProtect == false)  // neu khong co qua tang laserCircleProtect thi laserCircleProtect = false
        {
            laserCircleProtect.SetActive(false);
        }
        else
        {
            laserCircleProtect.SetActive(true);
        }

        if ((Time.time - timeBeginHaveLaserCircleProtect) >= 15.0f)
        {
            haveLaserCircleProtect = false;
        }

        //----
        if (beginFireBullet == true)
        {
            shootBulletFire = true;
            beginFireBullet = false;
            timeBeginHaveFireBullet = Time.time;
        }
        if ((Time.time - timeBeginHaveFireBullet) >= 18.0f)
        {
            shootBulletFire = false;
        }

        if (useLaserShoot == true && numberLaserShoot > 0) // neu so luong qua tang > 0
        {
            haveLaserShoot = true;
            numberLaserShoot--;

            timeBeginHaveLaserShoot = Time.time;
            useLaserShoot = false;
        }

        if (haveLaserShoot == false)
        {
            laserShoot.SetActive(false);
        }
        else
        {
            laserShoot.SetActive(true);
        }

        if ((Time.time - timeBeginHaveLaserShoot) >= 12.0f)
        {
            haveLaserShoot = false;
        }


    }
}
