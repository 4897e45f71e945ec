using UnityEngine;

/// <summary>
/// Shakes the camera around where it stands for shakeDuration seconds, then puts it back.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float shakeDuration = 0.3f;
	public float shakeAmount = 0.2f;
	float shakeTimeLeft;
	Vector3 originalPos;

	public void Shake () {
		// A shake during a shake only restarts the clock, so the camera still returns home.
		if (shakeTimeLeft <= 0) {
			originalPos = transform.localPosition;
		}
		shakeTimeLeft = shakeDuration;
	}

	void Update () {
		if (shakeTimeLeft <= 0) {
			return;
		}
		shakeTimeLeft -= Time.deltaTime;
		if (shakeTimeLeft > 0) {
			transform.localPosition = originalPos + new Vector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f)) * shakeAmount;
		} else {
			transform.localPosition = originalPos;
		}
	}
}
