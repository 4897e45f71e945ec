/*
 * Toggles ChanDan on a repeating timer. It is shown 1.375 s after the cycle starts and hidden at
 * 2.125 s, when the cycle restarts.
 */
using UnityEngine;

public class EnemyMantis : MonoBehaviour {
	public GameObject ChanDan;
	public bool haveChanDan;
	private float timeTotalAnimation;
	public float timeBeginHaveChanDan;
	private bool beginCountTimeChanDan;

	// Use this for initialization
	void Start () {
		ChanDan.SetActive (false);
		beginCountTimeChanDan = false;
		timeBeginHaveChanDan = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time - timeBeginHaveChanDan >= (44f / 32f) && !beginCountTimeChanDan) {
			ChanDan.SetActive (true);
			haveChanDan = true;
			beginCountTimeChanDan = true;
			Debug.Log("> 13");
		}
		// This step runs only after the show step has set the flag, so the hide and the timer
		// reset happen once per cycle.
		if (Time.time - timeBeginHaveChanDan >= (68f / 32f) && beginCountTimeChanDan) {
			ChanDan.SetActive (false);
			timeBeginHaveChanDan = Time.time;
			beginCountTimeChanDan = false;
			timeBeginHaveChanDan = Time.time;
			Debug.Log("> 15");
		}	
	}		
}
