/*
 * Spawns a silkObject copy half a unit below this object after a random delay between timeSilkMin
 * and timeSilkMax, then starts itself again to repeat.
 */
using UnityEngine;
using System.Collections;

public class EnemySpiderSilk : MonoBehaviour {

	public float timeSilkMin;
	public float timeSilkMax;
	public GameObject silkObject;

	// Use this for initialization
	void Start () {
		StartCoroutine (CreateSilk ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator CreateSilk () {
		yield return new WaitForSeconds (Random.Range (timeSilkMin, timeSilkMax));

		Vector3 temp = transform.position;
		temp.y -= 0.5f;
		Instantiate (silkObject, temp, Quaternion.identity);

		StartCoroutine (CreateSilk());
	}
}
