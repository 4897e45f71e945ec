/*
 * Runs the main menu, level-select, intro and in-game navigation from one script. Unlock progress
 * is stored in the PlayerPrefs key "keyLevelGame", which the setLevelGameN methods write. It is
 * cached in the static levelGame, which Start loads and FixedUpdate refreshes, and it decides
 * which lock overlays are destroyed and which level buttons respond. A level button passes the
 * unlock check, plays a sound, records the level in the static levelCurrent, shows the full-screen
 * ad, closes the banner and loads that level's intro scene. OKStart then moves from the intro to
 * the level, and PlayAgain later reloads the level from levelCurrent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One instance serves several scenes, so Start, Update and OKStart branch on
/// Application.loadedLevelName, and fields such as quitMenu and the lock overlays are only set up
/// in the scenes that use them.
/// </summary>
public class MenuScript : MonoBehaviour
{
    //Gameobjects
    /// <summary>
    /// Lock overlays for levels 2 to 11 are only looked up in LevelMenu; in other scenes they stay
    /// null and the Destroy calls below do nothing.
    /// </summary>
    private GameObject itemLockLevel2;
    private GameObject itemLockLevel3;
    private GameObject itemLockLevel4;
    private GameObject itemLockLevel5;
    private GameObject itemLockLevel6;
    private GameObject itemLockLevel7;
    private GameObject itemLockLevel8;
    private GameObject itemLockLevel9;
    private GameObject itemLockLevel10;
    private GameObject itemLockLevel11;


    /// <summary>
    /// Assigned in the Inspector and used only in MainMenu, where Start hides it and Update shows
    /// it again when Escape is pressed.
    /// </summary>
    public Canvas quitMenu;

    /// <summary>
    /// Fetched from the same GameObject in Start, so every ad-related method below needs an
    /// AdFullScreen component next to this script.
    /// </summary>
    private AdFullScreen adFullScreen;

    //check level game current
    static int levelGame = 1;
    /// <summary>
    /// levelGame above and levelCurrent are static, so they survive scene loads and are shared by
    /// every MenuScript instance. levelCurrent stays 0 until a LoadLevelN call sets it.
    /// </summary>
    static int levelCurrent;

    static int goldBeginLevel;

    // Use this for initialization
    void Start()
    {

        //my ad
        adFullScreen = gameObject.GetComponent<AdFullScreen>();
        // quitMenu is only touched in MainMenu, so other scenes can leave it unassigned.
        if (Application.loadedLevelName == "MainMenu")
        {
            //get quit menu
            quitMenu = quitMenu.GetComponent<Canvas>();
            // Hidden at start so the quit prompt appears only after Escape is pressed in Update.
            quitMenu.enabled = false;


        }

        //Do something level game
        levelGame = PlayerPrefs.GetInt("keyLevelGame", 1);


        //Destroy game Object
        if (Application.loadedLevelName == "LevelMenu")
        {
            // Each overlay is looked up by its own tag, and FindGameObjectWithTag returns null
            // when no active object has that tag, so each lockN tag must be on an active object in
            // LevelMenu.
            itemLockLevel2 = GameObject.FindGameObjectWithTag("lock2");
            itemLockLevel3 = GameObject.FindGameObjectWithTag("lock3");
            itemLockLevel4 = GameObject.FindGameObjectWithTag("lock4");
            itemLockLevel5 = GameObject.FindGameObjectWithTag("lock5");
            itemLockLevel6 = GameObject.FindGameObjectWithTag("lock6");
            itemLockLevel7 = GameObject.FindGameObjectWithTag("lock7");
            itemLockLevel8 = GameObject.FindGameObjectWithTag("lock8");
            itemLockLevel9 = GameObject.FindGameObjectWithTag("lock9");
            itemLockLevel10 = GameObject.FindGameObjectWithTag("lock10");
            itemLockLevel11 = GameObject.FindGameObjectWithTag("lock11");



        }

        // Each branch destroys the overlays for levels 2 through levelGame. For example, levelGame
        // 4 removes lock2, lock3 and lock4 and leaves lock5 to lock11 in place. Values below 2 or
        // above 11 match no branch, so every lock stays.
        if (levelGame == 2)
        {
            Destroy(itemLockLevel2);

        }
        if (levelGame == 3)
        {

            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
        }

        if (levelGame == 4)
        {

            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
        }
        if (levelGame == 5)
        {

            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
        }
        if (levelGame == 6)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
        }
        if (levelGame == 7)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
        }
        if (levelGame == 8)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
        }
        if (levelGame == 9)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
            Destroy(itemLockLevel9);
        }
        if (levelGame == 10)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
            Destroy(itemLockLevel9);
            Destroy(itemLockLevel10);
        }
        // At 11 all ten overlays are destroyed, so every level button is visible unlocked.
        if (levelGame == 11)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
            Destroy(itemLockLevel9);
            Destroy(itemLockLevel10);
            Destroy(itemLockLevel11);
        }


    }

    //use for fixed update
    void FixedUpdate()
    {
        // The stored value is only re-read while the cached value is not 1. A setLevelGameN call
        // made while levelGame is 1 therefore shows up only at the next Start, not here.
        if (levelGame != 1)
        {
            // Unlike Start, this read has no default, so a missing key gives 0. That matches none
            // of the branches below and blocks every LoadLevelN call.
            levelGame = PlayerPrefs.GetInt("keyLevelGame");

        }
        // This repeats Start's unlock rule every physics step, so raising the stored level while
        // LevelMenu is open removes the matching overlays without reloading the scene.
        if (levelGame == 2)
        {
            Destroy(itemLockLevel2);

        }
        if (levelGame == 3)
        {

            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
        }

        if (levelGame == 4)
        {

            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
        }
        if (levelGame == 5)
        {

            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
        }
        if (levelGame == 6)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
        }
        if (levelGame == 7)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
        }
        if (levelGame == 8)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
        }
        if (levelGame == 9)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
            Destroy(itemLockLevel9);
        }
        if (levelGame == 10)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
            Destroy(itemLockLevel9);
            Destroy(itemLockLevel10);
        }
        if (levelGame == 11)
        {
            Destroy(itemLockLevel2);
            Destroy(itemLockLevel3);
            Destroy(itemLockLevel4);
            Destroy(itemLockLevel5);
            Destroy(itemLockLevel6);
            Destroy(itemLockLevel7);
            Destroy(itemLockLevel8);
            Destroy(itemLockLevel9);
            Destroy(itemLockLevel10);
            Destroy(itemLockLevel11);
        }

    }
    // Update is called once per frame
    void Update()
    {

        // In MainMenu, Escape only shows the quit canvas and stays in the scene. In the scenes
        // below, Escape loads a scene by build index.
        if (Application.loadedLevelName == "MainMenu")
        {
            //For key backspace back to in games
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                quitMenu.enabled = true;

            }
        }
        if (Application.loadedLevelName == "Info")
        {
            //For key backspace back to in games
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // Build index 0 is used here and by StartMenu, so it depends on the order of
                // scenes in the build settings.
                Application.LoadLevel(0);
            }
        }

        if (Application.loadedLevelName == "LevelMenu")
        {
            //For key backspace back to in games
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel(0);
            }
        }
        if (Application.loadedLevelName == "GameOver")
        {
            //For key backspace back to in games
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel(0);
            }
        }

        // The listed scene names are matched exactly as strings. These scenes return to build
        // index 4 instead of 0, so reordering the build scenes changes where Escape leads.
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScenee2" || Application.loadedLevelName == "GameScene3" || Application.loadedLevelName == "GameScene4" || Application.loadedLevelName == "GameScene5" || Application.loadedLevelName == "GameScene6" || Application.loadedLevelName == "GameScene7" || Application.loadedLevelName == "GameScene8" || Application.loadedLevelName == "GameScene9" || Application.loadedLevelName == "GameScene10")
        {
            //For key backspace back to in games
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel(4);
            }
        }
    }

    //Set level game complete
    //Level 1
    public void setLevelGame1()
    {
        // Each setLevelGameN only writes PlayerPrefs and overwrites any higher stored value. For
        // example, setLevelGame3 after level 5 was stored relocks levels 4 and 5 once Start runs
        // again. The cached levelGame is not updated here.
        PlayerPrefs.SetInt("keyLevelGame", 1);
    }
    //Level 2
    public void setLevelGame2()
    {
        PlayerPrefs.SetInt("keyLevelGame", 2);
    }
    //Level 3
    public void setLevelGame3()
    {
        PlayerPrefs.SetInt("keyLevelGame", 3);
    }
    //Level 4
    public void setLevelGame4()
    {
        PlayerPrefs.SetInt("keyLevelGame", 4);
    }
    //Level 5
    public void setLevelGame5()
    {
        PlayerPrefs.SetInt("keyLevelGame", 5);
    }
    //Level 6
    public void setLevelGame6()
    {
        PlayerPrefs.SetInt("keyLevelGame", 6);
    }
    //Level 7
    public void setLevelGame7()
    {
        PlayerPrefs.SetInt("keyLevelGame", 7);
    }
    //Level 8
    public void setLevelGame8()
    {
        PlayerPrefs.SetInt("keyLevelGame", 8);
    }
    //Level 9
    public void setLevelGame9()
    {
        PlayerPrefs.SetInt("keyLevelGame", 9);
    }
    //Level 10
    public void setLevelGame10()
    {
        PlayerPrefs.SetInt("keyLevelGame", 10);
    }
    //Level 11
    public void setLevelGame11()
    {
        PlayerPrefs.SetInt("keyLevelGame", 11);
    }

    //get level game current
    public int getLevelGameComplete()
    {
        // Returns the cached static value, which can lag behind PlayerPrefs until Start or
        // FixedUpdate reads it again.
        return levelGame;
    }

    //Start menu
    public void StartMenu()
    {
        // Loads by build index rather than by name, the same as the Escape handling in Update.
        Application.LoadLevel(0);
    }

    //Play again
    public void PlayAgain()
    {
        // levelCurrent was set by a LoadLevelN call in an earlier scene and survives because it is
        // static. Values outside 1 to 10, including the default 0, match no branch and load
        // nothing.
        if (levelCurrent == 1)
        {
            Application.LoadLevel("Level1");
        }
        if (levelCurrent == 2)
        {
            Application.LoadLevel("Level2");
        }
        if (levelCurrent == 3)
        {
            Application.LoadLevel("Level3");
        }
        if (levelCurrent == 4)
        {
            Application.LoadLevel("Level4");
        }
        if (levelCurrent == 5)
        {
            Application.LoadLevel("Level5");
        }
        if (levelCurrent == 6)
        {
            Application.LoadLevel("Level6");
        }

        if (levelCurrent == 7)
        {
            Application.LoadLevel("Level7");
        }
        if (levelCurrent == 8)
        {
            Application.LoadLevel("Level8");
        }
        if (levelCurrent == 9)
        {
            Application.LoadLevel("Level9");
        }
        if (levelCurrent == 10)
        {
            Application.LoadLevel("Level10");
        }
    }

    //Exit game
    public void ExitGame2()
    {
        // Application.Quit has no effect when running in the Unity Editor.
        Application.Quit();

    }

    //Info
    public void Info()
    {
        // The button sound is started before the scene load is requested.
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);

        Application.LoadLevel("Info");
    }
    //Index App
    public void Index()
    {
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);

        Application.LoadLevel("Index");
    }

    //Main Game
    public void BackToMainMenu()
    {
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);

        Application.LoadLevel("MainMenu");
    }

    //back to main menu from Level menu
    public void BackToMainMenuFromLevelMenu()
    {
        //close ad when back main menu
        if (adFullScreen.enabled)
        {
            // The banner is closed only while the AdFullScreen component is enabled, whereas the
            // level and intro methods call CloseBanner without this check.
            adFullScreen.CloseBanner();

        }

        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
        Application.LoadLevel("MainMenu");
    }
    //Guide
    public void Guide()
    {
        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);

        Application.LoadLevel("Guide");
    }

    //Rate
    public void Rate()
    {
        // Opens a fixed web page through Application.OpenURL. FlowingFacebook, OtherApps and
        // FlowingFanPage work the same way with their own addresses.
        Application.OpenURL("https://www.facebook.com/ExampleGameStudio");
    }

    //Flowing facebook
    public void FlowingFacebook()
    {
        Application.OpenURL("https://www.facebook.com/example.developer");
    }

    //Other Apps
    public void OtherApps()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.towerdefence");
    }

    //chose to play game
    //Level 1
    public void LoadLevel1()
    {

        // Each LoadLevelN runs only when levelGame is at least N. For example, with levelGame 3,
        // LoadLevel1 to LoadLevel3 proceed while LoadLevel4 plays no sound and loads nothing.
        if (levelGame >= 1)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            // levelCurrent must be set before the scene changes, because PlayAgain reads it later
            // to pick the level to reload.
            levelCurrent = 1;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();

            //check ad close banner
            adFullScreen.CloseBanner();


            // The intro scene is loaded instead of the level itself; OKStart in that scene loads
            // Level1.
            Application.LoadLevel("Level1Intro");


        }

    }
    //Level 2
    public void LoadLevel2()
    {

        // With levelGame still 1, this gate fails, so a locked level button does nothing even if
        // its overlay is missing.
        if (levelGame >= 2)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 2;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level2Intro");


        }

    }

    //Level 3
    public void LoadLevel3()
    {

        if (levelGame >= 3)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 3;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level3Intro");


        }

    }

    //Level 4
    public void LoadLevel4()
    {

        if (levelGame >= 4)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 4;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();

            Application.LoadLevel("Level4Intro");


        }

    }

    //Level 5
    public void LoadLevel5()
    {

        if (levelGame >= 5)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 5;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level5Intro");


        }


    }
    //Level 6
    public void LoadLevel6()
    {

        if (levelGame >= 6)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 6;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level6Intro");


        }


    }
    //Level 7
    public void LoadLevel7()
    {

        if (levelGame >= 7)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 7;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level7Intro");


        }
    }

    //Level 8
    public void LoadLevel8()
    {

        if (levelGame >= 8)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 8;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level8Intro");


        }

    }

    //Level 9
    public void LoadLevel9()
    {

        if (levelGame >= 9)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 9;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level9Intro");


        }

    }

    //Level 10
    public void LoadLevel10()
    {

        if (levelGame >= 10)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            levelCurrent = 10;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level10Intro");


        }

    }
    //Level 11
    public void LoadLevel11()
    {

        if (levelGame >= 11)
        {
            //sound
            SoundManager.GetInstance().StartMusic(Sounds.WARNING);

            // levelCurrent can become 11 here, but PlayAgain only handles 1 to 10.
            levelCurrent = 11;

            //check ad show full screen
            adFullScreen.ClickToShowFullAds();
            //check ad close banner
            adFullScreen.CloseBanner();
            Application.LoadLevel("Level11Intro");


        }

    }


    ///Chose level in open map
    public void ChoseLevel()
    {
        // Loads the level-select scene by name, where Start finds and removes the lock overlays
        // again.
        Application.LoadLevel("LevelMenu");

    }

    //GameObject on level intro 1
    public void OKStart()
    {
        //close ad full screen back game
        adFullScreen.CloseAdsFull();
        // Both the full-screen ad opened by LoadLevelN and the banner are closed before the level
        // starts.
        adFullScreen.CloseBanner();

        SoundManager.GetInstance().StartMusic(Sounds.BUTTON);

        // The target level is chosen from the current intro scene's name. An intro scene not
        // listed here, such as Level11Intro, matches no branch, so only the ad closing and sound
        // take effect.
        if (Application.loadedLevelName == "Level1Intro")
        {
            Application.LoadLevel("Level1");
        }

        if (Application.loadedLevelName == "Level2Intro")
        {
            Application.LoadLevel("Level2");
        }
        if (Application.loadedLevelName == "Level3Intro")
        {
            Application.LoadLevel("Level3");
        }
        if (Application.loadedLevelName == "Level4Intro")
        {
            Application.LoadLevel("Level4");


        }
        if (Application.loadedLevelName == "Level5Intro")
        {
            Application.LoadLevel("Level5");


        }
        if (Application.loadedLevelName == "Level6Intro")
        {
            Application.LoadLevel("Level6");


        }
        if (Application.loadedLevelName == "Level7Intro")
        {
            Application.LoadLevel("Level7");


        }

        if (Application.loadedLevelName == "Level8Intro")
        {
            Application.LoadLevel("Level8");


        }
        if (Application.loadedLevelName == "Level9Intro")
        {
            Application.LoadLevel("Level9");


        }
        if (Application.loadedLevelName == "Level10Intro")
        {
            Application.LoadLevel("Level10");


        }




    }
    //when back level scene
    public void BackLevelScene()
    {
        // The banner is closed in the same call after the LevelMenu load is requested.
        Application.LoadLevel("LevelMenu");
        adFullScreen.CloseBanner();
    }
    //flowing fan page
    public void FlowingFanPage()
    {
        // Opens a fixed web page outside the game through Application.OpenURL.
        Application.OpenURL("https://www.facebook.com/ExampleGameStudio/");
    }
}
