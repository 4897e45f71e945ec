/*
 * Spawns a single huge enemy at a random horizontal position once the level's time limit has
 * passed.
 */
using UnityEngine;

public class SpawnerHugeEnemy : MonoBehaviour {
    public GameObject hugeEnemy;
    BoxCollider2D box;
    GameManagerOK gameManager;
    public float countTimeStartLevel;
    public float countTime;
    /// <summary>
    /// Set once the huge enemy has been spawned, so Update spawns it only once.
    /// </summary>
    bool bornHugeEnemy;
    public float totalTimeForLevel = 30f;
    // Use this for initialization
    void Awake()
    {
        box = GetComponent<BoxCollider2D> ();
    }
	
	void Start () {
        countTimeStartLevel = Time.time;
        bornHugeEnemy = false;
    }
    void Update()
    {
        // With totalTimeForLevel at its default of 30, the spawn comes on the first frame more
        // than 30 seconds after Start.
        if (Time.time - countTimeStartLevel > totalTimeForLevel && !bornHugeEnemy)
        {
            Spawner();
            bornHugeEnemy = true;    
        }
        countTime = Time.time;
    }

    void Spawner()
    {
        float minX = -box.bounds.size.x / 2;
        float maxX = box.bounds.size.x / 2;

        Vector3 temp = transform.position;
        temp.x = Random.Range(minX, maxX);

        Instantiate(hugeEnemy, temp, Quaternion.identity);       	
    }
}
