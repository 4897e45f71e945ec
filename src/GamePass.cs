/*
 * Watches the shared GameManagerOK for the level's pass condition and plays the win sound once
 * when it is met. Separately, it maps the current scene name to the scene that follows it. Start
 * must run before Update, because Update reads the gameManager reference that Start looks up.
 */
using UnityEngine;

public class GamePass : MonoBehaviour
{
    /// <summary>
    /// Lives on the ManagerGame object; this class only reads its two pass counters.
    /// </summary>
    private GameManagerOK gameManager;
    /// <summary>
    /// Latch that stays true until the win sound has played, then stays false for the rest of this
    /// component's life.
    /// </summary>
    private bool keyPlayAudioOnce;

    // Use this for initialization
    void Start()
    {
        // The scene needs an object named exactly ManagerGame that carries a GameManagerOK;
        // otherwise GameObject.Find returns null and the next line throws.
        GameObject managerGame = GameObject.Find("ManagerGame");

		gameManager = managerGame.GetComponent<GameManagerOK>();
        // Starting true lets the first frame that meets the pass condition play the sound.
        keyPlayAudioOnce = true;
    }

    // Update is called once per frame
    void Update()
    {

        // Once the count reaches the target, this stays true on every later frame; with a target
        // of 3, a count of 3 or 4 both pass. The latch below is what limits the sound to one play.
        if (gameManager.countConditionPassForLevel >= gameManager.numberConditionPassForLevel)
        {
            // khi game pass  moi phat audio
            if (keyPlayAudioOnce)
            {
                SoundManager.GetInstance().StartMusic(Sounds.WON);
                keyPlayAudioOnce = false;
            }
        }

    }

    /// <summary>
    /// Sends the player from a finished stage to the scene before the next one. World 1 runs Level1
    /// to Level1-4, worlds 2 to 10 run LevelN to LevelN-5, and the last stage of each world returns
    /// to LevelMenu. The checks are separate ifs rather than else-if, but the names are distinct,
    /// so at most one matches; any other scene name loads nothing.
    /// </summary>
    void ReturnPreLevel()
    {
        // A world's first stage has no suffix, so Level1 leads to PreLevel1-2.
        if (Application.loadedLevelName == "Level1")
        {
            Application.LoadLevel("PreLevel1-2");
        }
        if (Application.loadedLevelName == "Level1-2")
            Application.LoadLevel("PreLevel1-3");
        if (Application.loadedLevelName == "Level1-3")
            Application.LoadLevel("PreLevel1-4");
        // World 1 ends a stage earlier than the others: Level1-4 goes back to the menu.
        if (Application.loadedLevelName == "Level1-4")
            Application.LoadLevel("LevelMenu");
        if (Application.loadedLevelName == "Level2")
            Application.LoadLevel("PreLevel2-2");
        if (Application.loadedLevelName == "Level2-2")
            Application.LoadLevel("PreLevel2-3");
        if (Application.loadedLevelName == "Level2-3")
            Application.LoadLevel("PreLevel2-4");
		if (Application.loadedLevelName == "Level2-4")
			Application.LoadLevel("PreLevel2-5");
		if (Application.loadedLevelName == "Level2-5")
			Application.LoadLevel("LevelMenu");

        if (Application.loadedLevelName == "Level3")
            Application.LoadLevel("PreLevel3-2");
        if (Application.loadedLevelName == "Level3-2")
            Application.LoadLevel("PreLevel3-3");
        if (Application.loadedLevelName == "Level3-3")
            Application.LoadLevel("PreLevel3-4");
		if (Application.loadedLevelName == "Level3-4")
			Application.LoadLevel("PreLevel3-5");
		if (Application.loadedLevelName == "Level3-5")
			Application.LoadLevel("LevelMenu");

        // Example: from Level4-3, the matching branch below loads PreLevel4-4.
        if (Application.loadedLevelName == "Level4")
			Application.LoadLevel("PreLevel4-2");
        if (Application.loadedLevelName == "Level4-2")
			Application.LoadLevel("PreLevel4-3");
        if (Application.loadedLevelName == "Level4-3")
			Application.LoadLevel("PreLevel4-4");
        if (Application.loadedLevelName == "Level4-4")
			Application.LoadLevel("PreLevel4-5");
		if (Application.loadedLevelName == "Level4-5")
			Application.LoadLevel("LevelMenu");

        if (Application.loadedLevelName == "Level5")
			Application.LoadLevel("PreLevel5-2");
        if (Application.loadedLevelName == "Level5-2")
			Application.LoadLevel("PreLevel5-3");
        if (Application.loadedLevelName == "Level5-3")
			Application.LoadLevel("PreLevel5-4");
        if (Application.loadedLevelName == "Level5-4")
			Application.LoadLevel("PreLevel5-5");
		if (Application.loadedLevelName == "Level5-5")
			Application.LoadLevel("LevelMenu");

        if (Application.loadedLevelName == "Level6")
			Application.LoadLevel("PreLevel6-2");
        if (Application.loadedLevelName == "Level6-2")
			Application.LoadLevel("PreLevel6-3");
        if (Application.loadedLevelName == "Level6-3")
			Application.LoadLevel("PreLevel6-4");
        if (Application.loadedLevelName == "Level6-4")
			Application.LoadLevel("PreLevel6-5");
		if (Application.loadedLevelName == "Level6-5")
			Application.LoadLevel("LevelMenu");

        if (Application.loadedLevelName == "Level7")
			Application.LoadLevel("PreLevel7-2");
        if (Application.loadedLevelName == "Level7-2")
			Application.LoadLevel("PreLevel7-3");
        if (Application.loadedLevelName == "Level7-3")
			Application.LoadLevel("PreLevel7-4");
        if (Application.loadedLevelName == "Level7-4")
			Application.LoadLevel("PreLevel7-5");
		if (Application.loadedLevelName == "Level7-5")
			Application.LoadLevel("LevelMenu");

        if (Application.loadedLevelName == "Level8")
			Application.LoadLevel("PreLevel8-2");
        if (Application.loadedLevelName == "Level8-2")
			Application.LoadLevel("PreLevel8-3");
        if (Application.loadedLevelName == "Level8-3")
			Application.LoadLevel("PreLevel8-4");
        if (Application.loadedLevelName == "Level8-4")
			Application.LoadLevel("PreLevel8-5");
		if (Application.loadedLevelName == "Level8-5")
			Application.LoadLevel("LevelMenu");

        if (Application.loadedLevelName == "Level9")
			Application.LoadLevel("PreLevel9-2");
        if (Application.loadedLevelName == "Level9-2")
			Application.LoadLevel("PreLevel9-3");
        if (Application.loadedLevelName == "Level9-3")
			Application.LoadLevel("PreLevel9-4");
        if (Application.loadedLevelName == "Level9-4")
			Application.LoadLevel("PreLevel9-5");
		if (Application.loadedLevelName == "Level9-5")
			Application.LoadLevel("LevelMenu");

		// String equality is exact, so "Level10" never matches the "Level1" check above.
		if (Application.loadedLevelName == "Level10")
            Application.LoadLevel("PreLevel10-2");
        if (Application.loadedLevelName == "Level10-2")
			Application.LoadLevel("PreLevel10-3");
        if (Application.loadedLevelName == "Level10-3")
			Application.LoadLevel("PreLevel10-4");
        if (Application.loadedLevelName == "Level10-4")
			Application.LoadLevel("PreLevel10-5");
		// The last stage of the last world also returns to LevelMenu.
		if (Application.loadedLevelName == "Level10-5")
			Application.LoadLevel("LevelMenu");

    }

   
}
