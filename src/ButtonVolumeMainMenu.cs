/*
 * Toggles all game audio from the main menu by swapping which of two buttons is visible. The
 * choice is stored in PlayerPrefs under musicPlay, where 1 means paused and 0 means playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonVolumeMainMenu : MonoBehaviour {

	public Button btnVolume;
	public Button btnVolumeCancel;
	int musicVolume;

	// Use this for initialization
	void Start () {
	
		btnVolume = btnVolume.GetComponent<Button>();
		btnVolumeCancel = btnVolumeCancel.GetComponent<Button>();

		btnVolume.gameObject.SetActive (true);
		btnVolumeCancel.gameObject.SetActive (false);

		// GetInt returns 0 for a key that was never saved, so audio plays on first launch; any
		// nonzero value pauses it.
		musicVolume = PlayerPrefs.GetInt ("musicPlay");
		if (musicVolume == 0) {
			btnVolume.gameObject.SetActive (true);
			btnVolumeCancel.gameObject.SetActive (false);
			AudioListener.pause = false;
		} else {
			btnVolume.gameObject.SetActive (false);
			btnVolumeCancel.gameObject.SetActive(true);
			AudioListener.pause = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Volume() {
		btnVolume.gameObject.SetActive (false);
		btnVolumeCancel.gameObject.SetActive(true);
		AudioListener.pause = true;
		PlayerPrefs.SetInt ("musicPlay", 1);
	}
	public void VolumeCancel() {
		btnVolume.gameObject.SetActive (true);
		btnVolumeCancel.gameObject.SetActive(false);
		AudioListener.pause = false;
		PlayerPrefs.SetInt ("musicPlay", 0);
	}
}
