using UnityEngine;

/// <summary>
/// Homing shot that turns toward the Hunter at a limited rate and moves along its local up axis.
/// </summary>
public class BulletFaceHunter : MonoBehaviour {

	private Transform player;
	public float maxSpeed;
	public float rotSpeed;

	
	// Update is called once per frame
	void Update () {
		if (player == null)
		{
			// Searches by tag only while no target is cached; with none found the shot stays where
			// it is.
			GameObject target = GameObject.FindWithTag("Hunter");
			if (target != null)
			{
				player = target.transform;
			}
		}

		if (player == null)
			return;

		// get direction
		Vector3 direction = player.position - transform.position;
		
		// make sure we get a unit value
		direction.Normalize ();
		
		// find angle in degrees, -90 so we face the right way
		float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - 90;
		
		// Subtracting 90 degrees points the sprite's up axis, not its right axis, toward the
		// target.
		Quaternion rot = Quaternion.Euler(0,0,angle);
		
		// make a smooth movement
		transform.rotation = Quaternion.RotateTowards(transform.rotation, rot, rotSpeed * Time.deltaTime);
		Vector3 pos = transform.position;
		// Moves along local up, so the shot travels the way it faces, trailing behind the target
		// while it turns.
		Vector3 velocity = new Vector3(0,maxSpeed * Time.deltaTime, 0);
		pos += transform.rotation * velocity;
		transform.position = pos;

	}
}
