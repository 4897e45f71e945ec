using UnityEngine;

/// <summary>
/// Holds a cost value for an enemy; this class does not read it.
/// </summary>
public class EnemyData : MonoBehaviour {

	public int cost;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
