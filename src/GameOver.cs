using UnityEngine;

/// <summary>
/// Plays the lose sound a single time once the game manager reports game over; the flag stops it
/// restarting on every later frame.
/// </summary>
public class GameOver : MonoBehaviour
{

    private GameManagerOK gameManager;
    private bool keyPlayAudioOnce;

    // Use this for initialization
    void Start()
    {
        GameObject managerGame = GameObject.Find("ManagerGame");

		gameManager = managerGame.GetComponent<GameManagerOK>();

        keyPlayAudioOnce = true;
    }

    // Update is called once per frame
    void Update()
    {

        if (gameManager.gameOver)
        {
            // khi game over moi phat audio
            if (keyPlayAudioOnce)
            {
                SoundManager.GetInstance().StartMusic(Sounds.LOSE);
                keyPlayAudioOnce = false;
            }
        }

    }

    /// <summary>
    /// Called by name from the game-over image's animation event, so it keeps this name.
    /// </summary>
    void ReturnLevelMenu()
    {
        Application.LoadLevel("LevelMenu");
    }

  
}
