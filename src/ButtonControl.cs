/*
 * Drives the on-screen controls for the object tagged Hunter. Movement and rocket buttons write
 * flags on its HunterMove and Hunter components. Five consumable items each get a chooser button,
 * a use button and two text labels. Start finds the Hunter once and caches its Hunter component,
 * which Update reads every frame to show or hide each item's chooser depending on whether its
 * count is zero. A chooser press shows that item's use button and hides the other four use
 * buttons, and a use press sets a request flag on Hunter only when the count is at least 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonControl : MonoBehaviour {

	/// <summary>
	/// Set in Start from the object tagged Hunter; the movement, rocket and use handlers fetch
	/// HunterMove or Hunter from it on each press.
	/// </summary>
	GameObject hunterMove;
	/// <summary>
	/// Each of the five items below has the same set of fields: a chooser button, a flag other code
	/// can raise, a use button, a count label shown with the use button, a Left label shown with
	/// the chooser, and a displayed flag.
	/// </summary>
	public Button btnChosseSpecialFireBall;
	/// <summary>
	/// Nothing in this class clears it; while it is true, Update marks the item as displayed and
	/// calls CanChosseSpecialFireBall every frame.
	/// </summary>
	public bool canChosseSpecialFireBall = false;
	public Button btnShootSpecialFireBall;
	public Text numberSpecialFireBallLabel;
	public Text numberSpecialFireBallLabelLeft;
	/// <summary>
	/// Update sets it while canChosseSpecialFireBall is true and clears it only when the fire ball
	/// count is 0. The CanChosse methods of all five items read it, so while it stays true no other
	/// item's use button is revealed by those methods.
	/// </summary>
	public bool displayedSpecialFireBallButton = false;

	public Button btnChosseSpecialNuclearBomb;
	public bool canChosseSpecialNuclearBomb = false;
	public Button btnShootSpecialNuclearBomb;
	public Text numberSpecialNuclearBombLabel;
	public Text numberSpecialNuclearBombLabelLeft;
	public bool displayedSpecialNuclearBombButton = false;

	public Button btnChosseFireCircleProtect;
	public bool canChosseFireCircleProtect = false;
	public Button btnUseFireCircleProtect;
	public Text numberFireCircleProtectLabel;
	public Text numberFireCircleProtectLabelLeft;
	public bool displayedFireCircleProtectButton = false;

	public Button btnChosseLaserCircleProtect;
	public bool canChosseLaserCircleProtect = false;
	public Button btnUseLaserCircleProtect;
	public Text numberLaserCircleProtectLabel;
	public Text numberLaserCircleProtectLabelLeft;
	public bool displayedLaserCircleProtectButton = false;

	public Button btnChosseLaserShoot;
	public bool canChosseLaserShoot = false;
	public Button btnUseLaserShoot;
	public Text numberLaserShootLabel;
	public Text numberLaserShootLabelLeft;
	public bool displayedLaserShootButton = false;

	/// <summary>
	/// Cached in Start and read by Update for the five counts; the use handlers fetch their own
	/// local Hunter instead.
	/// </summary>
	Hunter hunterScript;

	// Use this for initialization
	void Start () {

		// Start requires a Hunter-tagged object with a Hunter component; without one, the next
		// line throws and none of the buttons below get set up.
		hunterMove = GameObject.FindGameObjectWithTag ("Hunter");
		hunterScript = hunterMove.GetComponent<Hunter> ();

		// GetComponent is called on the component assigned in the Inspector, so every one of these
		// fields must be assigned there or this line throws.
		btnChosseSpecialFireBall = btnChosseSpecialFireBall.GetComponent<Button>();
		btnShootSpecialFireBall = btnShootSpecialFireBall.GetComponent<Button>();
		// The use button and its count label start hidden; only a chooser press or
		// CanChosseSpecialFireBall shows them.
		btnShootSpecialFireBall.gameObject.SetActive(false);
		numberSpecialFireBallLabel = numberSpecialFireBallLabel.GetComponent<Text>();
		numberSpecialFireBallLabel.gameObject.SetActive(false);
		numberSpecialFireBallLabelLeft = numberSpecialFireBallLabelLeft.GetComponent<Text>();
		// A count of 0 hides the chooser and its Left label; any other value, including a negative
		// one, shows them. Update repeats the same check every frame.
		if (hunterScript.numberSpecialFireBall == 0) {
			btnChosseSpecialFireBall.gameObject.SetActive(false);
			numberSpecialFireBallLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseSpecialFireBall.gameObject.SetActive(true);
			numberSpecialFireBallLabelLeft.gameObject.SetActive(true);
		}


		btnChosseSpecialNuclearBomb = btnChosseSpecialNuclearBomb.GetComponent<Button>();
		btnShootSpecialNuclearBomb = btnShootSpecialNuclearBomb.GetComponent<Button>();
		btnShootSpecialNuclearBomb.gameObject.SetActive(false);
		numberSpecialNuclearBombLabel = numberSpecialNuclearBombLabel.GetComponent<Text>();
		numberSpecialNuclearBombLabel.gameObject.SetActive(false);
		numberSpecialNuclearBombLabelLeft = numberSpecialNuclearBombLabelLeft.GetComponent<Text>();
		if (hunterScript.numberSpecialNuclearBomb == 0) {
			btnChosseSpecialNuclearBomb.gameObject.SetActive(false);
			numberSpecialNuclearBombLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseSpecialNuclearBomb.gameObject.SetActive(true);
			numberSpecialNuclearBombLabelLeft.gameObject.SetActive(true);
		}

		btnChosseFireCircleProtect = btnChosseFireCircleProtect.GetComponent<Button>();
		btnUseFireCircleProtect = btnUseFireCircleProtect.GetComponent<Button>();
		btnUseFireCircleProtect.gameObject.SetActive(false);
		numberFireCircleProtectLabel = numberFireCircleProtectLabel.GetComponent<Text>();
		numberFireCircleProtectLabel.gameObject.SetActive(false);
		numberFireCircleProtectLabelLeft = numberFireCircleProtectLabelLeft.GetComponent<Text>();
		if (hunterScript.numberFireCircleProtect == 0) {
			btnChosseFireCircleProtect.gameObject.SetActive(false);
			numberFireCircleProtectLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseFireCircleProtect.gameObject.SetActive(true);
			numberFireCircleProtectLabelLeft.gameObject.SetActive(true);
		}

		btnChosseLaserCircleProtect = btnChosseLaserCircleProtect.GetComponent<Button>();
		btnUseLaserCircleProtect = btnUseLaserCircleProtect.GetComponent<Button>();
		btnUseLaserCircleProtect.gameObject.SetActive(false);
		numberLaserCircleProtectLabel = numberLaserCircleProtectLabel.GetComponent<Text>();
		numberLaserCircleProtectLabel.gameObject.SetActive(false);
		numberLaserCircleProtectLabelLeft = numberLaserCircleProtectLabelLeft.GetComponent<Text>();
		if (hunterScript.numberLaserCircleProtect == 0) {
			btnChosseLaserCircleProtect.gameObject.SetActive(false);
			numberLaserCircleProtectLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseLaserCircleProtect.gameObject.SetActive(true);
			numberLaserCircleProtectLabelLeft.gameObject.SetActive(true);
		}

		btnChosseLaserShoot = btnChosseLaserShoot.GetComponent<Button>();
		btnUseLaserShoot = btnUseLaserShoot.GetComponent<Button>();
		btnUseLaserShoot.gameObject.SetActive(false);
		numberLaserShootLabel = numberLaserShootLabel.GetComponent<Text>();
		numberLaserShootLabel.gameObject.SetActive(false);
		numberLaserShootLabelLeft = numberLaserShootLabelLeft.GetComponent<Text>();
		if (hunterScript.numberLaserShoot == 0) {
			btnChosseLaserShoot.gameObject.SetActive(false);
			numberLaserShootLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseLaserShoot.gameObject.SetActive(true);
			numberLaserShootLabelLeft.gameObject.SetActive(true);
		}

		

	}
	
	// Update is called once per frame
	void Update () {

		// Items are handled in a fixed order: fire ball, nuclear bomb, fire circle, laser circle,
		// laser shoot. A later item's displayed flag is set after earlier items have checked it.
		// If fire ball and nuclear bomb are both raised in the same first frame, the fire ball use
		// button appears because nuclear is not yet displayed, and the nuclear one does not. From
		// the next frame neither CanChosse call shows a use button, but the fire ball one is not
		// hidden either.
		if (canChosseSpecialFireBall) {
			displayedSpecialFireBallButton = true;
			CanChosseSpecialFireBall();
		}
		// A zero count resets the displayed flag and hides all four elements, overriding anything
		// CanChosseSpecialFireBall just turned on. A nonzero count shows only the chooser and Left
		// label again, leaving the use button as the last press left it.
		if (hunterScript.numberSpecialFireBall == 0) {
			displayedSpecialFireBallButton = false;
			btnChosseSpecialFireBall.gameObject.SetActive(false);
			btnShootSpecialFireBall.gameObject.SetActive(false);
			numberSpecialFireBallLabel.gameObject.SetActive(false);
			numberSpecialFireBallLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseSpecialFireBall.gameObject.SetActive(true);
			numberSpecialFireBallLabelLeft.gameObject.SetActive(true);
		}

		// Same pattern as the fire ball block, but its CanChosse call already sees the fire ball's
		// displayed flag from this frame.
		if (canChosseSpecialNuclearBomb) {
			displayedSpecialNuclearBombButton = true;
			CanChosseSpecialNuclearBomb();
		}
		if (hunterScript.numberSpecialNuclearBomb == 0) {
			displayedSpecialNuclearBombButton = false;
			btnChosseSpecialNuclearBomb.gameObject.SetActive(false);
			btnShootSpecialNuclearBomb.gameObject.SetActive(false);
			numberSpecialNuclearBombLabel.gameObject.SetActive(false);
			numberSpecialNuclearBombLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseSpecialNuclearBomb.gameObject.SetActive(true);
			numberSpecialNuclearBombLabelLeft.gameObject.SetActive(true);
		}

		if (canChosseFireCircleProtect) {
			displayedFireCircleProtectButton = true;
			CanChosseFireCircleProtect();
		}
		if (hunterScript.numberFireCircleProtect == 0) {
			displayedFireCircleProtectButton = false;
			btnChosseFireCircleProtect.gameObject.SetActive(false);
			btnUseFireCircleProtect.gameObject.SetActive(false);
			numberFireCircleProtectLabel.gameObject.SetActive(false);
			numberFireCircleProtectLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseFireCircleProtect.gameObject.SetActive(true);
			numberFireCircleProtectLabelLeft.gameObject.SetActive(true);
		}

		if (canChosseLaserCircleProtect) {
			displayedLaserCircleProtectButton = true;
			CanChosseLaserCircleProtect();
		}
		if (hunterScript.numberLaserCircleProtect == 0) {
			displayedLaserCircleProtectButton = false;
			btnChosseLaserCircleProtect.gameObject.SetActive(false);
			btnUseLaserCircleProtect.gameObject.SetActive(false);
			numberLaserCircleProtectLabel.gameObject.SetActive(false);
			numberLaserCircleProtectLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseLaserCircleProtect.gameObject.SetActive(true);
			numberLaserCircleProtectLabelLeft.gameObject.SetActive(true);
		}

		if (canChosseLaserShoot) {
			displayedLaserShootButton = true;
			CanChosseLaserShoot();
		}
		if (hunterScript.numberLaserShoot == 0) {
			displayedLaserShootButton = false;
			btnChosseLaserShoot.gameObject.SetActive(false);
			btnUseLaserShoot.gameObject.SetActive(false);
			numberLaserShootLabel.gameObject.SetActive(false);
			numberLaserShootLabelLeft.gameObject.SetActive(false);
		} else {
			btnChosseLaserShoot.gameObject.SetActive(true);
			numberLaserShootLabelLeft.gameObject.SetActive(true);
		}
	
	}

	/// <summary>
	/// Pressing left also clears the right flag, so only one direction is requested at a time.
	/// </summary>
	public void MoveLeft() {
		if (hunterMove != null) {
			HunterMove hunterMoveScript = hunterMove.GetComponent<HunterMove>();
			hunterMoveScript.controlMoveLeft = true;
			hunterMoveScript.controlMoveRight = false;
		}
	}
	/// <summary>
	/// Releasing left clears only the left flag.
	/// </summary>
	public void MoveLeftUp() {
		HunterMove hunterMoveScript = hunterMove.GetComponent<HunterMove>();
		hunterMoveScript.controlMoveLeft = false;
	}
	public void MoveRight() {
		if (hunterMove != null) {
			HunterMove hunterMoveScript = hunterMove.GetComponent<HunterMove>();
			hunterMoveScript.controlMoveLeft = false;
			hunterMoveScript.controlMoveRight = true;
		}
	}
	public void MoveRightUp() {
		HunterMove hunterMoveScript = hunterMove.GetComponent<HunterMove>();
		hunterMoveScript.controlMoveRight = false;
	}

	/// <summary>
	/// Ignored while timeScale is 0. It only requests a shot when Hunter reports a rocket loaded,
	/// leaving the firing to Hunter.
	/// </summary>
	public void RocketShoot() {
		if (Time.timeScale != 0) {
			Hunter hunterScript = hunterMove.GetComponent<Hunter>();
			if (hunterScript.rocketBulletLoaded) {
				hunterScript.shootRocketBulletOK = true;
			}
		}
	}

	/// <summary>
	/// Shows the chooser and Left label, then shows the use button and count label only when fire
	/// ball is the only item with its displayed flag set. It never hides them, so they stay until
	/// another item's chooser is pressed or the count reaches 0.
	/// </summary>
	public void CanChosseSpecialFireBall() {
		btnChosseSpecialFireBall.gameObject.SetActive(true);
		numberSpecialFireBallLabelLeft.gameObject.SetActive(true);
		if (displayedSpecialFireBallButton == true && displayedSpecialNuclearBombButton == false && 
		    displayedFireCircleProtectButton == false && displayedLaserCircleProtectButton == false && displayedLaserShootButton == false) {
			btnShootSpecialFireBall.gameObject.SetActive(true);
			numberSpecialFireBallLabel.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Makes fire ball the selected item: its use button and count label appear and the other four
	/// items' use buttons and labels are hidden. While timeScale is 0 nothing happens, not even the
	/// sound.
	/// </summary>
	public void ButtonChosseSpecialFireBallPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			btnShootSpecialFireBall.gameObject.SetActive(true);
			numberSpecialFireBallLabel.gameObject.SetActive(true);
			btnShootSpecialNuclearBomb.gameObject.SetActive(false);
			numberSpecialNuclearBombLabel.gameObject.SetActive(false);
			btnUseFireCircleProtect.gameObject.SetActive(false);
			numberFireCircleProtectLabel.gameObject.SetActive(false);
			btnUseLaserCircleProtect.gameObject.SetActive(false);
			numberLaserCircleProtectLabel.gameObject.SetActive(false);
			btnUseLaserShoot.gameObject.SetActive(false);
			numberLaserShootLabel.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Raises Hunter's shootSpecialFireBall request only when at least one fire ball remains, and
	/// the count is not lowered here. The click sound plays even when the count is 0.
	/// </summary>
	public void ButtonShootSpecialFireBallPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			Hunter hunterScript = hunterMove.GetComponent<Hunter>();
			if (hunterScript.numberSpecialFireBall >= 1) {
				hunterScript.shootSpecialFireBall = true;
			}
		}
	}

	/// <summary>
	/// Same rule as CanChosseSpecialFireBall, with the nuclear bomb as the item that must be the
	/// only one displayed.
	/// </summary>
	public void CanChosseSpecialNuclearBomb() {
		btnChosseSpecialNuclearBomb.gameObject.SetActive(true);
		numberSpecialNuclearBombLabelLeft.gameObject.SetActive(true);
		if (displayedSpecialNuclearBombButton == true && displayedSpecialFireBallButton == false && 
		    displayedFireCircleProtectButton == false && displayedLaserCircleProtectButton == false && displayedLaserShootButton == false) {
			btnShootSpecialNuclearBomb.gameObject.SetActive(true);
			numberSpecialNuclearBombLabel.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Selects the nuclear bomb the same way the fire ball chooser does, hiding the other four use
	/// buttons and labels.
	/// </summary>
	public void ButtonChosseSpecialNuclearBombPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			btnShootSpecialNuclearBomb.gameObject.SetActive(true);
			numberSpecialNuclearBombLabel.gameObject.SetActive(true);
			btnShootSpecialFireBall.gameObject.SetActive(false);
			numberSpecialFireBallLabel.gameObject.SetActive(false);
			btnUseFireCircleProtect.gameObject.SetActive(false);
			numberFireCircleProtectLabel.gameObject.SetActive(false);
			btnUseLaserCircleProtect.gameObject.SetActive(false);
			numberLaserCircleProtectLabel.gameObject.SetActive(false);
			btnUseLaserShoot.gameObject.SetActive(false);
			numberLaserShootLabel.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Requests a nuclear bomb from Hunter only when its count is at least 1.
	/// </summary>
	public void ButtonShootSpecialNuclearBombPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			Hunter hunterScript = hunterMove.GetComponent<Hunter>();
			if (hunterScript.numberSpecialNuclearBomb >= 1) {
				hunterScript.shootSpecialNuclearBomb = true;
			}
		}
	}

	/// <summary>
	/// Same rule as the other CanChosse methods, with the fire circle as the only item allowed to
	/// be displayed.
	/// </summary>
	public void CanChosseFireCircleProtect() {
		btnChosseFireCircleProtect.gameObject.SetActive(true);
		numberFireCircleProtectLabelLeft.gameObject.SetActive(true);
		if (displayedFireCircleProtectButton == true && displayedSpecialFireBallButton == false && 
		    displayedSpecialNuclearBombButton == false && displayedLaserCircleProtectButton == false && displayedLaserShootButton == false) {
			btnUseFireCircleProtect.gameObject.SetActive(true);
			numberFireCircleProtectLabel.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Selects the fire circle and hides the other four use buttons and their count labels.
	/// </summary>
	public void ButtonChosseFireCircleProtectPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			btnUseFireCircleProtect.gameObject.SetActive(true);
			numberFireCircleProtectLabel.gameObject.SetActive(true);
			btnShootSpecialNuclearBomb.gameObject.SetActive(false);
			numberSpecialNuclearBombLabel.gameObject.SetActive(false);
			btnShootSpecialFireBall.gameObject.SetActive(false);
			numberSpecialFireBallLabel.gameObject.SetActive(false);
			btnUseLaserCircleProtect.gameObject.SetActive(false);
			numberLaserCircleProtectLabel.gameObject.SetActive(false);
			btnUseLaserShoot.gameObject.SetActive(false);
			numberLaserShootLabel.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Sets useFireCircleProtect only when at least one fire circle remains; the flag is left for
	/// Hunter to act on.
	/// </summary>
	public void ButtonUseFireCircleProtectPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			Hunter hunterScript = hunterMove.GetComponent<Hunter>();
			if (hunterScript.numberFireCircleProtect >= 1) {
				hunterScript.useFireCircleProtect = true;
			}
		}
	}

	/// <summary>
	/// Reveals the laser circle's use button only while no other item's displayed flag is set.
	/// </summary>
	public void CanChosseLaserCircleProtect() {
		btnChosseLaserCircleProtect.gameObject.SetActive(true);
		numberLaserCircleProtectLabelLeft.gameObject.SetActive(true);
		if (displayedLaserCircleProtectButton == true && displayedSpecialFireBallButton == false && 
		    displayedSpecialNuclearBombButton == false && displayedFireCircleProtectButton == false && displayedLaserShootButton == false) {
			btnUseLaserCircleProtect.gameObject.SetActive(true);
			numberLaserCircleProtectLabel.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Selects the laser circle; the same exclusive show-and-hide as the other choosers.
	/// </summary>
	public void ButtonChosseLaserCircleProtectPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			btnUseLaserCircleProtect.gameObject.SetActive(true);
			numberLaserCircleProtectLabel.gameObject.SetActive(true);
			btnUseFireCircleProtect.gameObject.SetActive(false);
			numberFireCircleProtectLabel.gameObject.SetActive(false);
			btnShootSpecialNuclearBomb.gameObject.SetActive(false);
			numberSpecialNuclearBombLabel.gameObject.SetActive(false);
			btnShootSpecialFireBall.gameObject.SetActive(false);
			numberSpecialFireBallLabel.gameObject.SetActive(false);
			btnUseLaserShoot.gameObject.SetActive(false);
			numberLaserShootLabel.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Requests the laser circle only with a count of at least 1.
	/// </summary>
	public void ButtonUseLaserCircleProtectPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			Hunter hunterScript = hunterMove.GetComponent<Hunter>();
			if (hunterScript.numberLaserCircleProtect >= 1) {
				hunterScript.useLaserCircleProtect = true;
			}
		}
	}

	/// <summary>
	/// The last item in Update's order, so its check sees every other item's displayed flag from
	/// the current frame.
	/// </summary>
	public void CanChosseLaserShoot() {
		btnChosseLaserShoot.gameObject.SetActive(true);
		numberLaserShootLabelLeft.gameObject.SetActive(true);
		if (displayedLaserShootButton == true && displayedSpecialFireBallButton == false && 
		    displayedSpecialNuclearBombButton == false && displayedFireCircleProtectButton == false && displayedLaserCircleProtectButton == false) {
			btnUseLaserShoot.gameObject.SetActive(true);
			numberLaserShootLabel.gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Selects the laser shoot and hides the other four use buttons and labels.
	/// </summary>
	public void ButtonChosseLaserShootPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			btnUseLaserShoot.gameObject.SetActive(true);
			numberLaserShootLabel.gameObject.SetActive(true);
			btnUseFireCircleProtect.gameObject.SetActive(false);
			numberFireCircleProtectLabel.gameObject.SetActive(false);
			btnShootSpecialNuclearBomb.gameObject.SetActive(false);
			numberSpecialNuclearBombLabel.gameObject.SetActive(false);
			btnShootSpecialFireBall.gameObject.SetActive(false);
			numberSpecialFireBallLabel.gameObject.SetActive(false);
			btnUseLaserCircleProtect.gameObject.SetActive(false);
			numberLaserCircleProtectLabel.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Sets useLaserShoot only when the laser shoot count is at least 1.
	/// </summary>
	public void ButtonUseLaserShootPress() {
		if (Time.timeScale != 0f) {
			SoundManager.GetInstance().StartMusic(Sounds.BUTTON);
			Hunter hunterScript = hunterMove.GetComponent<Hunter>();
			if (hunterScript.numberLaserShoot >= 1) {
				hunterScript.useLaserShoot = true;
			}
		}
	}
}
