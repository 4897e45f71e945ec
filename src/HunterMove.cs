using UnityEngine;

/// <summary>
/// Moves the Hunter sideways while ButtonControl holds a direction, inside the screen's side edges.
/// </summary>
public class HunterMove : MonoBehaviour {

	public bool controlMoveLeft;
	public bool controlMoveRight;
	public float speed = 8f;

	void Update () {
		Vector3 pos = transform.position;
		if (controlMoveLeft) {
			pos.x -= speed * Time.deltaTime;
		}
		if (controlMoveRight) {
			pos.x += speed * Time.deltaTime;
		}
		transform.position = pos;
		GioiHanDiChuyen ();
	}

	/// <summary>
	/// The same edges as the other scripts: half the view width, with margins of 0.5 on the right
	/// and 1.6 on the left.
	/// </summary>
	void GioiHanDiChuyen () {
		Vector3 pos = transform.position;
		float borderX = Camera.main.orthographicSize * ((float)Screen.width / Screen.height);
		if (pos.x + 0.5f > borderX) {
			pos.x = borderX - 0.5f;
		}
		if (pos.x - 1.6f < -borderX) {
			pos.x = -borderX + 1.6f;
		}
		transform.position = pos;
	}
}
