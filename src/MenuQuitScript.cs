/*
 * Hides the quit canvas at Start, shows it with a warning sound on ExitPress, and hides it again
 * on NoPress.
 */
using UnityEngine;

public class MenuQuitScript : MonoBehaviour {

	public Canvas quitMenu ;

	// Use this for initialization
	void Start () {

		quitMenu = quitMenu.GetComponent<Canvas>();
		quitMenu.enabled = false;
	}
	
	public void ExitPress()
	{
        SoundManager.GetInstance().StartMusic(Sounds.WARNING);
		quitMenu.enabled = true;
	}
	
	public void NoPress()
	{
		quitMenu.enabled = false;
	}
}
