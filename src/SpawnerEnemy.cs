/*
 * Spawns an enemy prefab at random intervals and at random horizontal positions until the level's
 * time limit has passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerEnemy : MonoBehaviour {

    [SerializeField] private GameObject enemy;
    private BoxCollider2D box;
    public float timeSpawnerMin;
    public float timeSpawnerMax;
    private GameManagerOK gameManager;
    public float countTimeStartLevel;
    public float countTime;
    public float totalTimeForLevel = 30f;

	// Use this for initialization
	void Awake () {
        box = GetComponent<BoxCollider2D>();
	}
	
	void Start () {	
        // StartCoroutine runs the spawner only up to its first wait, so the start time set next is
        // recorded before any spawn.
        StartCoroutine(Spawner());
        countTimeStartLevel = Time.time;
    }
    private void Update()
    {
        countTime = Time.time;
    }

    IEnumerator Spawner()
    {
        yield return new WaitForSeconds(Random.Range(timeSpawnerMin, timeSpawnerMax));
        float minX = - box.bounds.size.x / 2;
        float maxX = box.bounds.size.x / 2;

        Vector3 temp = transform.position;
        // x is set directly, so spawns fall within half the box width on either side of world x
        // zero.
        temp.x = Random.Range(minX,maxX);

        Instantiate(enemy, temp, Quaternion.identity);
        // Checked after spawning, so one more enemy can appear once the limit has passed; each
        // call starts the next delay.
        if (Time.time - countTimeStartLevel < totalTimeForLevel)
        {
            StartCoroutine(Spawner());
        }
    }
   
}
