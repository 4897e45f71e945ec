/*
 * Applies a laser's damage to the enemies it touches; on a kill it spawns death effects, adds
 * score and drops random pickups. OnTriggerEnter2D handles first contact, and OnTriggerStay2D
 * repeats the same damage on every physics step while the colliders overlap, so a laser held on a
 * target keeps hurting it. Both handlers read the target's tag to choose effects and drop tables,
 * and both update score and a level counter on the GameManagerOK found in Start. Only the stay
 * handler opens lucky-star pickups.
 */
using UnityEngine;

public class ShootingLaser : MonoBehaviour {
    /// <summary>
    /// Hit points removed per contact; a negative value is clamped to zero when applied, so a hit
    /// never heals.
    /// </summary>
    public int damage = 0;

    /// <summary>
    /// Pickup prefabs dropped by bonus enemies and lucky stars; each tag has its own odds, traced
    /// below.
    /// </summary>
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
    /// Prefabs left behind when the two Gian2Mang enemy kinds die; the huge kind picks one of five
    /// by scene name.
    /// </summary>
    public GameObject objectGianCutDau;
    public GameObject objectGianHugeCutDau81;
    public GameObject objectGianHugeCutDau82;
    public GameObject objectGianHugeCutDau83;
    public GameObject objectGianHugeCutDau84;
    public GameObject objectGianHugeCutDau85;

    private GameManagerOK gameManager;
    public GameObject explosiveRocket;
    public GameObject explosiveNuclearBomb;
    public GameObject explosiveEnemyDie;
    public GameObject explosiveBullet;
    public GameObject explosiveHugeEnemy;

	// Use this for initialization
	void Start () {
        // Needs an active object named ManagerGame that carries GameManagerOK; GameObject.Find
        // returns null otherwise and the next line throws.
        GameObject managerGame = GameObject.Find("ManagerGame");
        gameManager = managerGame.GetComponent<GameManagerOK>();
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Runs once, when another 2D trigger collider first overlaps this one.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only these eight tags take damage; any other tag falls through to the MangNhen check
        // below.
        if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "EnemyHuge" || other.gameObject.tag=="EnemySpecialBonus"
            || other.gameObject.tag=="EnemyButterFlyFastGift" || other.gameObject.tag=="EnemySpiderRedFastGift"
            || other.gameObject.tag=="EnemyAntRedFastGift" || other.gameObject.tag=="EnemyGian2Mang"
            ||other.gameObject.tag=="EnemyHugeGian2Mang") 
        {

            // Every damageable enemy needs a direct child named HealthBar that has a HealthBar
            // component, or these lines throw.
            Transform child = other.transform.Find("HealthBar");
            HealthBar healthBar = child.gameObject.GetComponent<HealthBar>();
            // Both branches subtract max(damage, 0): damage 5 on currentHealth 12 leaves 7, and
            // damage -3 leaves 12.
            if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag=="EnemyHugeGian2Mang")
            {
                healthBar.currentHealth -= Mathf.Max(damage, 0);
            }
            else
            {
                healthBar.currentHealth -= Mathf.Max(damage, 0);
            }
            // A kill is any hit that brings health to zero or below; everything up to the Destroy
            // call runs only then.
            if (healthBar.currentHealth <= 0)
            {
                // EnemyHuge gets the huge explosion here and also, through the else below, the
                // ordinary death explosion.
                if (other.gameObject.tag =="EnemyHuge")
                {
                    Instantiate(explosiveHugeEnemy, other.gameObject.transform.position,
                    other.gameObject.transform.localRotation);
                }
                // The leftover prefab depends on the loaded scene's name; in any scene other than
                // these five, nothing is left for this tag.
                if (other.gameObject.tag == "EnemyHugeGian2Mang")
                {
                    if (Application.loadedLevelName == "Level8")
                    {
                        Instantiate(objectGianHugeCutDau81, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-2")
                    {
                        Instantiate(objectGianHugeCutDau82, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-3")
                    {
                        Instantiate(objectGianHugeCutDau83, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-4")
                    {
                        Instantiate(objectGianHugeCutDau84, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-5")
                    {
                        Instantiate(objectGianHugeCutDau85, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                }
                else
                {
                    // Every killed tag except EnemyHugeGian2Mang gets the ordinary death
                    // explosion.
                    Instantiate(explosiveEnemyDie, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
                }

                // Score grows by the enemy's maximum health cast to int, so tougher enemies are
                // worth more; a maxHealth of 20 adds 20.
                gameManager.NumberScore += (int) other.transform.gameObject.GetComponentInChildren<HealthBar>().
                    maxHealth;
                // Huge kills also raise the per-level counter kept on GameManagerOK.
                if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang")
                {
                    gameManager.countConditionPassForLevel++;
                }
                if (other.gameObject.tag=="EnemySpecialBonus")
                {
                    
                    // Drops appear one unit above the enemy's position.
                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Integer Random.Range excludes its upper bound, so this yields 1 to 15: gold
                    // 9/15, heart 3/15, fireball 2/15, nuclear bomb 1/15.
                    int randomGift = Random.Range(1, 16);
                    if (randomGift <= 9)
                    {
                        Instantiate(giftBonusGold, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 10 || randomGift == 11 || randomGift == 12)
                    {
                        Instantiate(giftBonusHeart, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 13 || randomGift == 14)
                    {
                        Instantiate(giftBonusFireBall, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 15)
                    {
                        Instantiate(giftBonusNuclearBomb, giftPos, Quaternion.identity);
                    }
                }
                if (other.gameObject.tag == "EnemyButterFlyFastGift")
                {

                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Yields 1 to 7: giftFastGunLeft 2/7, giftFastGunRight 2/7, and double gun,
                    // fire circle and laser circle 1/7 each; these gifts take the laser's
                    // rotation.
                    int randomGift = Random.Range(1, 8);
                    if (randomGift == 1 || randomGift ==2)
                    {
                        Instantiate(giftFastGunLeft, giftPos, transform.localRotation);
                    }
                    if (randomGift == 3 || randomGift ==4)
                    {
                        Instantiate(giftFastGunRight, giftPos, transform.localRotation);
                    }
                    if (randomGift == 5)
                    {
                        Instantiate(giftFastGunDouble, giftPos, transform.localRotation);
                    }
                    if (randomGift == 6)
                    {
                        Instantiate(giftFastFireCircleProtect, giftPos, transform.localRotation);
                    }
                    if (randomGift == 7)
                    {
                        Instantiate(giftFastLaserCircleProtect, giftPos, transform.localRotation);
                    }
                }
                if (other.gameObject.tag == "EnemySpiderRedFastGift")
                {

                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Yields 1 to 7: fireball, heart and gold 1/7 each, and fire bullet 4/7.
                    int randomGift = Random.Range(1, 8);
                    if (randomGift == 1)
                    {
                        Instantiate(giftBonusFireBall, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 2)
                    {
                        Instantiate(giftBonusHeart, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 3)
                    {
                        Instantiate(giftBonusGold, giftPos, Quaternion.identity);
                    }
                    if (randomGift >=4)
                    {
                        Instantiate(giftFireBullet, giftPos, transform.localRotation);
                    }
                }
                if (other.gameObject.tag == "EnemyAntRedFastGift")
                {

                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Yields 1 to 4: fireball 2/4, heart 1/4, gold 1/4.
                    int randomGift = Random.Range(1, 5);
                    if (randomGift >= 3)
                    {
                        Instantiate(giftBonusFireBall, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 1)
                    {
                        Instantiate(giftBonusHeart, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 2)
                    {
                        Instantiate(giftBonusGold, giftPos, Quaternion.identity);
                    }
                }
                if (other.gameObject.tag =="EnemyGian2Mang")
                {
                    // EnemyGian2Mang leaves objectGianCutDau on top of the death explosion spawned
                    // through the else above.
                    Instantiate(objectGianCutDau, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
                }
                // Removes the killed enemy; Unity destroys it at the end of the frame, so the
                // position read just below can still be read.
                Destroy(other.transform.gameObject);
            }
            // Every damaging hit, fatal or not, spawns a bullet explosion at the enemy.
            Instantiate(explosiveBullet, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
        }

        // MangNhen objects have no health: any touch removes them, with a death explosion at their
        // position and a bullet explosion at the laser.
        if (other.gameObject.tag =="MangNhen")
        {
            Destroy(other.transform.gameObject);
            Instantiate(explosiveEnemyDie, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
            Instantiate(explosiveBullet, gameObject.transform.position,
                gameObject.transform.localRotation);
        }
    }

    /// <summary>
    /// Called on every physics step while the overlap lasts, so a held laser keeps dealing damage;
    /// with damage 2 over 10 steps, an enemy loses 20.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        // Same eight tags and the same kill handling as OnTriggerEnter2D; a change to one handler
        // needs the matching change in the other.
        if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemySpecialBonus"
            || other.gameObject.tag == "EnemyButterFlyFastGift" || other.gameObject.tag == "EnemySpiderRedFastGift"
            || other.gameObject.tag == "EnemyAntRedFastGift" || other.gameObject.tag == "EnemyGian2Mang"
            || other.gameObject.tag == "EnemyHugeGian2Mang")
        {
            Transform child = other.transform.Find("HealthBar");
            HealthBar healthBar = child.gameObject.GetComponent<HealthBar>();
            if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang")
            {
                healthBar.currentHealth -= Mathf.Max(damage, 0);
            }
            else
            {
                healthBar.currentHealth -= Mathf.Max(damage, 0);
            }
            // Kill handling matches the enter handler, including the effects, score and per-tag
            // drop odds.
            if (healthBar.currentHealth <= 0)
            {
                if (other.gameObject.tag == "EnemyHuge")
                {
                    Instantiate(explosiveHugeEnemy, other.gameObject.transform.position,
                    other.gameObject.transform.localRotation);
                }
                if (other.gameObject.tag == "EnemyHugeGian2Mang")
                {
                    if (Application.loadedLevelName == "Level8")
                    {
                        Instantiate(objectGianHugeCutDau81, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-2")
                    {
                        Instantiate(objectGianHugeCutDau82, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-3")
                    {
                        Instantiate(objectGianHugeCutDau83, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-4")
                    {
                        Instantiate(objectGianHugeCutDau84, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                    if (Application.loadedLevelName == "Level8-5")
                    {
                        Instantiate(objectGianHugeCutDau85, other.gameObject.transform.position,
                            other.gameObject.transform.localRotation);
                    }
                }
                else
                {
                    Instantiate(explosiveEnemyDie, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
                }

                // Score again rises by the enemy's maxHealth, cast to int.
                gameManager.NumberScore += (int) other.transform.gameObject.GetComponentInChildren<HealthBar>().
                    maxHealth;
                if (other.gameObject.tag == "EnemyHuge" || other.gameObject.tag == "EnemyHugeGian2Mang")
                {
                    gameManager.countConditionPassForLevel++;
                }
                if (other.gameObject.tag == "EnemySpecialBonus")
                {
                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Same odds as on first contact: gold 9/15, heart 3/15, fireball 2/15, nuclear
                    // bomb 1/15.
                    int randomGift = Random.Range(1, 16);
                    if (randomGift <= 9)
                    {
                        Instantiate(giftBonusGold, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 10 || randomGift == 11 || randomGift == 12)
                    {
                        Instantiate(giftBonusHeart, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 13 || randomGift == 14)
                    {
                        Instantiate(giftBonusFireBall, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 15)
                    {
                        Instantiate(giftBonusNuclearBomb, giftPos, Quaternion.identity);
                    }
                }
                if (other.gameObject.tag == "EnemyButterFlyFastGift")
                {

                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Yields 1 to 7, with the same split as the enter handler's butterfly drops.
                    int randomGift = Random.Range(1, 8);
                    if (randomGift == 1 || randomGift == 2)
                    {
                        Instantiate(giftFastGunLeft, giftPos, transform.localRotation);
                    }
                    if (randomGift == 3 || randomGift == 4)
                    {
                        Instantiate(giftFastGunRight, giftPos, transform.localRotation);
                    }
                    if (randomGift == 5)
                    {
                        Instantiate(giftFastGunDouble, giftPos, transform.localRotation);
                    }
                    if (randomGift == 6)
                    {
                        Instantiate(giftFastFireCircleProtect, giftPos, transform.localRotation);
                    }
                    if (randomGift == 7)
                    {
                        Instantiate(giftFastLaserCircleProtect, giftPos, transform.localRotation);
                    }
                }
                if (other.gameObject.tag == "EnemySpiderRedFastGift")
                {

                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Yields 1 to 7: fire bullet for 4 to 7, otherwise fireball, heart or gold.
                    int randomGift = Random.Range(1, 8);
                    if (randomGift == 1)
                    {
                        Instantiate(giftBonusFireBall, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 2)
                    {
                        Instantiate(giftBonusHeart, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 3)
                    {
                        Instantiate(giftBonusGold, giftPos, Quaternion.identity);
                    }
                    if (randomGift >= 4)
                    {
                        Instantiate(giftFireBullet, giftPos, transform.localRotation);
                    }
                }
                if (other.gameObject.tag == "EnemyAntRedFastGift")
                {

                    Vector2 giftPos = other.transform.position;
                    giftPos.y += 1;
                    // Yields 1 to 4: fireball on 3 or 4, heart on 1, gold on 2.
                    int randomGift = Random.Range(1, 5);
                    if (randomGift >= 3)
                    {
                        Instantiate(giftBonusFireBall, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 1)
                    {
                        Instantiate(giftBonusHeart, giftPos, Quaternion.identity);
                    }
                    if (randomGift == 2)
                    {
                        Instantiate(giftBonusGold, giftPos, Quaternion.identity);
                    }
                }
                if (other.gameObject.tag == "EnemyGian2Mang")
                {
                    Instantiate(objectGianCutDau, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
                }
                Destroy(other.transform.gameObject);
            }
            // Each step of overlap spawns another bullet explosion at the enemy.
            Instantiate(explosiveBullet, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
        }

        if (other.gameObject.tag == "MangNhen")
        {
            Destroy(other.transform.gameObject);
            Instantiate(explosiveEnemyDie, other.gameObject.transform.position,
                        other.gameObject.transform.localRotation);
            Instantiate(explosiveBullet, gameObject.transform.position,
                gameObject.transform.localRotation);
        }
        // Lucky stars are opened only here, not on first contact; the reward appears half a unit
        // above the laser rather than above the star.
        if (other.gameObject.tag == "GiftStarLucky")
        {
            Vector2 giftPos = transform.position;
            giftPos.y += 0.5f;
            // Yields 1 to 9, so each of the nine pickups has a 1/9 chance.
            int randomGift = Random.Range(1, 10);
            if (randomGift == 1)
            {
                Instantiate(giftBonusFireBall, giftPos, Quaternion.identity);
            }
            if (randomGift == 2)
            {
                Instantiate(giftBonusNuclearBomb, giftPos, Quaternion.identity);
            }
            if (randomGift == 3)
            {
                Instantiate(giftFireBullet, giftPos, transform.localRotation);
            }
            if (randomGift == 4)
            {
                Instantiate(giftLaserShoot, giftPos, transform.localRotation);
            }
            if (randomGift == 5)
            {
                Instantiate(giftFastGunDouble, giftPos, transform.localRotation);
            }
            if (randomGift == 6)
            {
                Instantiate(giftFastGunRight, giftPos, transform.localRotation);
            }
            if (randomGift == 7)
            {
                Instantiate(giftFastGunLeft, giftPos, transform.localRotation);
            }
            if (randomGift == 8)
            {
                Instantiate(giftFastFireCircleProtect, giftPos, transform.localRotation);
            }
            if (randomGift == 9)
            {
                Instantiate(giftFastLaserCircleProtect, giftPos, transform.localRotation);
            }
            // The star is removed after one reward, so it pays out only once.
            Destroy(other.gameObject);
        }

    }


}
