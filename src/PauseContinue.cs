using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Pause, quit dialog and mute control for a game scene. Every Button, Image and Canvas field must
/// be assigned in the Inspector, because Start dereferences each one.
/// </summary>
public class PauseContinue : MonoBehaviour
{
    public bool paused;
    public Canvas quitMenu;
    public Button exitText;
    public Button btnPause;
    public Button btnPlay;

    public Image imgPaused;

    //mute button 
    public Button btnVolume;
    public Button btnVolumeCancel;
    /// <summary>
    /// Saved under "musicPlay": 0 means sound on and 1 means muted. A missing key reads as 0, so
    /// sound starts on.
    /// </summary>
    int musicVolume;


    // Use this for initialization
    void Start()
    {
        paused = false;

        //get component
        quitMenu = quitMenu.GetComponent<Canvas>();
        exitText = exitText.GetComponent<Button>();
        btnPause = btnPause.GetComponent<Button>();
        btnPlay = btnPlay.GetComponent<Button>();
        imgPaused = imgPaused.GetComponent<Image>();

        //volume
        btnVolume = btnVolume.GetComponent<Button>();
        btnVolumeCancel = btnVolumeCancel.GetComponent<Button>();


        //gameObject
        quitMenu.enabled = false;
        btnPlay.gameObject.SetActive(false);
        btnPause.gameObject.SetActive(true);
        exitText.gameObject.SetActive(true);
        imgPaused.gameObject.SetActive(false);


        musicVolume = PlayerPrefs.GetInt("musicPlay");
        // Only one of the two volume buttons is shown: the one that fits the saved state.
        if (musicVolume == 0)
        {
            btnVolume.gameObject.SetActive(true);
            btnVolumeCancel.gameObject.SetActive(false);
        }
        else
        {
            btnVolume.gameObject.SetActive(false);
            btnVolumeCancel.gameObject.SetActive(true);
        }
    }


    // Update is called once per frame
    void Update()
    {
    }

    //Pause game
    public void Pause()
    {
        SoundManager.GetInstance().StartMusic(Sounds.PAUSE);

        // paused is toggled, not set, so calling Pause twice in a row flips it back to false; time
        // is only stopped when the toggle lands on true.
        paused = !paused;
        if (paused)
        {
            Time.timeScale = 0;

        }

        btnPlay.gameObject.SetActive(true);

        btnPause.gameObject.SetActive(false);

        exitText.gameObject.SetActive(false);
        imgPaused.gameObject.SetActive(true);

    }
    // Continue playing
    public void ContinuePlay()
    {
        SoundManager.GetInstance().StartMusic(Sounds.PAUSE);

        paused = !paused;
        // Time resumes only if the toggle makes paused false; calling ContinuePlay without a prior
        // Pause leaves paused true and time unchanged.
        if (!paused)
        {
            Time.timeScale = 1;
        }

        btnPlay.gameObject.SetActive(false);
        btnPause.gameObject.SetActive(true);
        exitText.gameObject.SetActive(true);
        imgPaused.gameObject.SetActive(false);

    }

    //Exit press
    public void ExitPress()
    {
        SoundManager.GetInstance().StartMusic(Sounds.WARNING);

        //disable in game
        Time.timeScale = 0;
        quitMenu.enabled = true; //show menu
        exitText.gameObject.SetActive(false); //Destroy exit label when pause
        btnPlay.gameObject.SetActive(false);
        btnPause.gameObject.SetActive(false);

    }

    //Buttow No
    public void NoPress()
    {
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);

        //enable in game
        Time.timeScale = 1;
        quitMenu.enabled = false; //hide menu
        exitText.enabled = true; //show exit label again
        exitText.gameObject.SetActive(true);
        // The game runs again, so only the pause button shows, as after ContinuePlay.
        btnPlay.gameObject.SetActive(false);
        btnPause.gameObject.SetActive(true);
        //continune to play game



    }

    // Return to level menu
    public void ExitBattle()
    {
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);

        // timeScale is static and survives scene loads, so it must be reset to 1 here or the level
        // menu would stay frozen.
        Time.timeScale = 1; //enable in game
        Application.LoadLevel("LevelMenu"); //back to level menu

    }

    //volume button
    public void Volume()
    {
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
        btnVolume.gameObject.SetActive(false);
        btnVolumeCancel.gameObject.SetActive(true);
        // Pausing the listener mutes all audio, including the button sound started on the line
        // above.
        AudioListener.pause = true;
        PlayerPrefs.SetInt("musicPlay", 1);
    }

    //button volume cancel
    public void VolumeCancel()
    {
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
        btnVolume.gameObject.SetActive(true);
        btnVolumeCancel.gameObject.SetActive(false);
        AudioListener.pause = false;
        PlayerPrefs.SetInt("musicPlay", 0);
    }
}
