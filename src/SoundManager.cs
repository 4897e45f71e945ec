using UnityEngine;

/// <summary>
/// Plays the scene's sound cues. One sits on an object with an AudioSource in every scene;
/// StartMusic plays the clip whose index is the cue's int value.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioClip[] clips;
	static SoundManager instance;
	AudioSource audioSource;

	void Awake () {
		instance = this;
		audioSource = GetComponent<AudioSource> ();
	}

	public static SoundManager GetInstance () {
		return instance;
	}

	public void StartMusic (Sounds cue) {
		audioSource.PlayOneShot (clips [(int)cue]);
	}
}
