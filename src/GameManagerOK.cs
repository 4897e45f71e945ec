/*
 * Tracks lives, score and level-pass progress for a level scene, and the property setters keep the
 * two UI labels in sync. Start loads the hunter's special-weapon counts and lives from PlayerPrefs
 * and picks, by scene name, how many pass conditions are needed. It then either resets the score
 * and weapons or carries the saved score over. countConditionPassForLevel is public and only read
 * here; once it reaches the required count, Update ends the level. Passing a level may unlock the
 * next world in MenuScript, and it saves the score and weapon counts back to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManagerOK : MonoBehaviour {
	public Text numberLifeLabel;
	private int numberLife;
	public bool gameOver;
	public bool passLevel;
	public int numberConditionPassForLevel;
	public int countConditionPassForLevel;
	private MenuScript menuScript;
	private Hunter hunterScript;
	private GameObject hunterMove;

	public int NumberLife {
		get { return numberLife; }
		set {
			numberLife = value;

			// Negative values are clamped to zero, so 1 life minus 3 shows 0 rather than -2.
			if (numberLife <= 0) {
				numberLife = 0;
			}

			numberLifeLabel.GetComponent<Text>().text = string.Empty + numberLife;

			// gameOver and passLevel make this fire at most once, and never after the level is
			// passed. The game-over image is found by its tag and animated.
			if (numberLife <= 0 && gameOver == false && passLevel == false) {
				gameOver = true;
				GameObject gameOverButton = GameObject.FindGameObjectWithTag("ImgGameOver");
				gameOverButton.GetComponent<Animator>().SetBool("gameOver", true);
			}
		}
	}

	public Text numberScoreLabel;
	private int numberScore;

	public int NumberScore {
		get { return numberScore; }
		set { 
			numberScore = value; 
			numberScoreLabel.GetComponent<Text>().text = string.Empty + numberScore;
		}
	}

	// Use this for initialization
	void Start () {
		gameOver = false;
		passLevel = false;
		menuScript = gameObject.GetComponent<MenuScript>();
		hunterMove = GameObject.FindGameObjectWithTag ("Hunter");
		hunterScript = hunterMove.GetComponent<Hunter> ();
		// Weapon counts are loaded here, but Start zeroes them again below for the plain LevelN
		// scenes.
		hunterScript.numberSpecialFireBall = PlayerPrefs.GetInt ("numberFireBall");
		hunterScript.numberSpecialNuclearBomb = PlayerPrefs.GetInt ("numberNuclearBomb");
		hunterScript.numberFireCircleProtect = PlayerPrefs.GetInt ("numberFireCircle");
		hunterScript.numberLaserCircleProtect = PlayerPrefs.GetInt ("numberLaserCircle");
		hunterScript.numberLaserShoot = PlayerPrefs.GetInt ("numberLaserShoot");

		// The scene name sets the required conditions: 2 for this list, 3 for Level2-5 and
		// Level6-5, and 1 otherwise.
		if (Application.loadedLevelName == "Level2-3" || Application.loadedLevelName == "Level2-4" || 
				Application.loadedLevelName == "Level4-3" || Application.loadedLevelName == "Level4-4" || Application.loadedLevelName == "Level4-5" || 
				Application.loadedLevelName == "Level5-5" || Application.loadedLevelName == "Level6-3" || Application.loadedLevelName == "Level6-4" || 
				Application.loadedLevelName == "Level8" || Application.loadedLevelName == "Level8-2" || Application.loadedLevelName == "Level8-3" || 
				Application.loadedLevelName == "Level8-4" || Application.loadedLevelName == "Level8-5") {
			numberConditionPassForLevel = 2;
		} else if (Application.loadedLevelName == "Level2-5" || Application.loadedLevelName == "Level6-5") {
			numberConditionPassForLevel = 3;
		} else {
			numberConditionPassForLevel = 1;
		}
		countConditionPassForLevel = 0;

		// Assigning through the property updates the label. Because GetInt returns 0 for an absent
		// key, this can trigger game over at once if the stored energy is 0 or missing.
		NumberLife = PlayerPrefs.GetInt("numberEnergy");
		// For the plain LevelN scenes, the score and every weapon count restart at zero,
		// overriding the values loaded above. Other scenes, such as Level1-2, continue from the
		// saved score.
		if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || 
		    Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level4" ||
		    Application.loadedLevelName == "Level5" || Application.loadedLevelName == "Level6" || 
		    Application.loadedLevelName == "Level7" || Application.loadedLevelName == "Level8" ||
		    Application.loadedLevelName == "Level9" || Application.loadedLevelName == "Level10") {
			NumberScore = 0;
			hunterScript.numberSpecialFireBall = 0;
			hunterScript.numberSpecialNuclearBomb = 0;
			hunterScript.numberFireCircleProtect = 0;
			hunterScript.numberLaserCircleProtect = 0;
			hunterScript.numberLaserShoot = 0;
		} else {
			NumberScore = PlayerPrefs.GetInt("numberGoldCurrent2");
		}
	}

	// Update is called once per frame
	void Update () {
		// passLevel is set first so this block runs only once, and it cannot run after game over.
		if (countConditionPassForLevel >= numberConditionPassForLevel && passLevel == false && gameOver == false) {
			passLevel = true;
			// Each check unlocks the next world only when the final stage of world N is passed
			// while getLevelGameComplete returns N. For example, passing Level3-5 with 3 calls
			// setLevelGame4.
			if (Application.loadedLevelName == "Level1-4" && menuScript.getLevelGameComplete() == 1) {
				menuScript.setLevelGame2 ();
			}
			if (Application.loadedLevelName == "Level2-5" && menuScript.getLevelGameComplete() == 2) {
				menuScript.setLevelGame3 ();
			}
			if (Application.loadedLevelName == "Level3-5" && menuScript.getLevelGameComplete() == 3) {
				menuScript.setLevelGame4 ();
			}
			if (Application.loadedLevelName == "Level4-5" && menuScript.getLevelGameComplete() == 4) {
				menuScript.setLevelGame5 ();
			}
			if (Application.loadedLevelName == "Level5-5" && menuScript.getLevelGameComplete() == 5) {
				menuScript.setLevelGame6 ();
			}
			if (Application.loadedLevelName == "Level6-5" && menuScript.getLevelGameComplete() == 6) {
				menuScript.setLevelGame7 ();
			}
			if (Application.loadedLevelName == "Level7-5" && menuScript.getLevelGameComplete() == 7) {
				menuScript.setLevelGame8 ();
			}
			if (Application.loadedLevelName == "Level8-5" && menuScript.getLevelGameComplete() == 8) {
				menuScript.setLevelGame9 ();
			}
			if (Application.loadedLevelName == "Level9-5" && menuScript.getLevelGameComplete() == 9) {
				menuScript.setLevelGame10 ();
			}
			if (Application.loadedLevelName == "Level10-5" && menuScript.getLevelGameComplete() == 10) {
				menuScript.setLevelGame11 ();
			}
			GameObject passButton = GameObject.FindGameObjectWithTag("ImgPass");
			passButton.GetComponent<Animator>().SetBool("passLevel", true);
			// Score and weapon counts are saved under the same keys that the next scene's Start
			// reads back.
			PlayerPrefs.SetInt ("numberGoldCurrent2", numberScore);
			PlayerPrefs.SetInt ("numberFireBall", hunterScript.numberSpecialFireBall);
			PlayerPrefs.SetInt ("numberNuclearBomb", hunterScript.numberSpecialNuclearBomb);
			PlayerPrefs.SetInt ("numberFireCircle", hunterScript.numberFireCircleProtect);
			PlayerPrefs.SetInt ("numberLaserCircle", hunterScript.numberLaserCircleProtect);
			PlayerPrefs.SetInt ("numberLaserShoot", hunterScript.numberLaserShoot);
		}
	}
}
