/*
 * Runs the upgrade screen shown before a level. It loads the player's saved gold and weapon stats
 * from PlayerPrefs and lets buttons spend gold on energy, bullet and rocket upgrades. The player
 * then either saves everything and loads the matching level, or throws the pending changes away.
 * Upgrades change only working copies of the stats, so nothing is stored until SaveAndNextWave,
 * and Reset reloads those copies from PlayerPrefs. Ad rewards arrive through public fields that
 * Update polls each frame. The current scene name picks every reward amount, upgrade step, cap and
 * next level.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps two sets of numbers: the values stored in PlayerPrefs, and the working "Tmp" copies that
/// the upgrade buttons change. Each upgrade method checks the scene name against groups of PreLevel
/// scenes. The groups share no name, so at most one branch runs per call. A scene in no group, such
/// as PreLevel1-5, matches nothing, and the press does nothing, not even the warning sound.
/// </summary>
public class GameManagerPreLevel : MonoBehaviour
{
	/// <summary>
	/// Labels that show the working values. After Start or Reset they show the stored ones, and the
	/// upgrade methods rewrite a label only after a purchase succeeds.
	/// </summary>
	public Text numberGoldCurrentLabel;
	public Text textnumberEnergy;
	public Text textSpeedBullet;
	public Text textSpeedRocket;
	public Text textDamageBullet;
	public Text textDamageRocket;
	/// <summary>
	/// Gold prices for one step of each upgrade. Nothing in this class assigns them, so they keep
	/// whatever value Unity serialized for these public fields. A price of 0 makes the gold check
	/// always pass, so only the stat cap stops buying.
	/// </summary>
	public int numberGoldUpgradeEnergy;
	public int numberGoldUpgradeSpeedBullet;
	public int numberGoldUpgradeDamageBullet;
	public int numberGoldUpgradeSpeedRocket;
	public int numberGoldUpgradeDamageRocket;
	/// <summary>
	/// Working copies of the four weapon stats and the energy, loaded from PlayerPrefs in Start and
	/// Reset. They are written back only in SaveAndNextWave, so leaving the scene any other way
	/// drops the upgrades bought here.
	/// </summary>
	float speedBulletCurrentTmp;
	int damageBulletCurrentTmp;
	int damageRocketCurrentTmp;
	float speedRocketCurrentTmp;
	/// <summary>
	/// Gold the player can still spend on this screen. Each purchase subtracts a price from it, and
	/// each ad reward adds to it. SaveAndNextWave stores this value as the new balance.
	/// </summary>
	int numberGoldCurrentTmp;
	int numberEnergyTmp;
	/// <summary>
	/// Stored gold balance plus any ad bonuses granted on this screen. Purchases never lower it;
	/// only Start and Reset reload it from PlayerPrefs.
	/// </summary>
	public int numberGoldCurrent;
	/// <summary>
	/// Fetched in Start from this same GameObject. SaveAndNextWave calls it, so the GameObject
	/// needs that component.
	/// </summary>
	AdsControl adsControl;
	public string typeGift;
	/// <summary>
	/// Button for the first video reward. Start shows it, and Update hides it once that reward has
	/// been paid, so it pays at most once until the scene is loaded again.
	/// </summary>
	public Button buttonGetGoldVideoUnity;
	/// <summary>
	/// Update pays the video reward when this equals exactly 10. Start sets it to 100 and Update
	/// sets it to 0 after paying, so the reward needs this field set to 10 from outside the class.
	/// Nothing in this class ever sets it to 10.
	/// </summary>
	public double numberGiftUnity;
	/// <summary>
	/// Button for the full-screen ad bonus, hidden by Update after that bonus is paid.
	/// </summary>
	public Button buttonGetBonusGold;
	/// <summary>
	/// Update pays the full-ad bonus on the first frame this is true, then clears it. Each time it
	/// is set true again from outside, one more bonus is paid.
	/// </summary>
	public bool displayedFullAds;
	public Button buttonGetGoldVideoAdmob;
	/// <summary>
	/// Works like numberGiftUnity, but for the second video button: 10 triggers the reward in
	/// Update, and 0 marks it as paid.
	/// </summary>
	public double numberGiftAdmob;

	/// <summary>
	/// Reads every stored stat twice, once for the labels and once for the working copies, so
	/// screen and state agree before any button is pressed. PlayerPrefs.GetInt and GetFloat return
	/// 0 for a missing key, so a first run shows zeros.
	/// </summary>
	void Start ()
	{
		// Concatenating with "" turns the number into the label text.
		numberGoldCurrentLabel.text = "" + PlayerPrefs.GetInt ("numberGoldCurrent2");
		textnumberEnergy.text = "" + PlayerPrefs.GetInt ("numberEnergy");
		// Rounds to two decimals for display only: Mathf.Round(0.4400001 * 100) / 100 gives 0.44.
		// The working copy keeps the unrounded float.
		textSpeedBullet.text = "" + Mathf.Round (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") * 100) / 100;
		textDamageBullet.text = "" + PlayerPrefs.GetInt ("numberDamageBullet");
		textSpeedRocket.text = "" + Mathf.Round (PlayerPrefs.GetFloat ("numbertimeLoadRocket") * 100) / 100;
		textDamageRocket.text = "" + PlayerPrefs.GetInt ("numberDamageRocket");
		// The stored balance becomes both the bonus-tracking total and the spendable amount. Reset
		// repeats this same pair of assignments.
		numberGoldCurrent = PlayerPrefs.GetInt ("numberGoldCurrent2");
		numberGoldCurrentTmp = numberGoldCurrent;
		numberEnergyTmp = PlayerPrefs.GetInt ("numberEnergy");
		speedBulletCurrentTmp = PlayerPrefs.GetFloat ("numbertimeLoadBullet3");
		damageBulletCurrentTmp = PlayerPrefs.GetInt ("numberDamageBullet");
		speedRocketCurrentTmp = PlayerPrefs.GetFloat ("numbertimeLoadRocket");
		damageRocketCurrentTmp = PlayerPrefs.GetInt ("numberDamageRocket");
		// Runs after the prefs are read and before the buttons are shown, so adsControl is set
		// before any button can call SaveAndNextWave.
		adsControl = gameObject.GetComponent<AdsControl> ();
		// GetComponent<Button> on a Button returns a Button from the same GameObject, so the field
		// keeps pointing at the button component.
		buttonGetBonusGold = buttonGetBonusGold.GetComponent<Button> ();
		buttonGetBonusGold.gameObject.SetActive (true);

		buttonGetGoldVideoUnity = buttonGetGoldVideoUnity.GetComponent<Button> ();
		buttonGetGoldVideoUnity.gameObject.SetActive (true);

		buttonGetGoldVideoAdmob = buttonGetGoldVideoAdmob.GetComponent<Button> ();
		buttonGetGoldVideoAdmob.gameObject.SetActive (true);
		// Start from 100, which matches neither 10 nor 0, so no reward is paid on the first frame
		// and the state counts as "not yet triggered".
		numberGiftUnity = 100;
		numberGiftAdmob = 100;
		// AdsControl replaces this with the type of the reward an ad pays.
		typeGift = "Vang";
		// Cleared so a value left over from the scene's serialized data cannot pay a bonus on the
		// first frame.
		displayedFullAds = false;
	}

	/// <summary>
	/// Polls three reward flags each frame and handles each one in its own block. If several are
	/// set in the same frame, each block runs and adds its own amount. Every block adds the world's
	/// amount to the spendable gold, adds the same difference to the stored balance, saves it,
	/// updates the label, hides the button, and clears its flag so it runs once.
	/// </summary>
	void Update ()
	{
		// Video reward: 1500 gold for world 1, 2000 for world 2, 3000 for worlds 3 and 9, 4000 for
		// worlds 4 and 10, and 5000 for worlds 5 to 8. For example, in PreLevel3-4 a spendable
		// balance of 1200 becomes 4200.
		if (numberGiftUnity == 10) {
			// Snapshot taken before the scene checks, so the difference below equals exactly the
			// bonus for this scene, or 0 when no group matches.
			int goldBefore = numberGoldCurrentTmp;
			// World 1's group holds three scenes, while most others hold four. A scene in no group
			// adds nothing, but the button is still hidden and the flag cleared.
			if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
				numberGoldCurrentTmp += 1500;
			}

			if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
				numberGoldCurrentTmp += 2000;
			}

			if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
				numberGoldCurrentTmp += 3000;
			}

			if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
				numberGoldCurrentTmp += 4000;
			}

			// World 5 is the only group that also lists a -6 scene.
			if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
				numberGoldCurrentTmp += 3000;
			}

			if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
				numberGoldCurrentTmp += 4000;
			}

			// Only the bonus is added to the saved balance, since the upgrades bought on this screen
			// are saved only in SaveAndNextWave. For example, with 3000 saved, 1000 spent and a 1500
			// bonus, 4500 is stored and 3500 is left to spend.
			numberGoldCurrent += numberGoldCurrentTmp - goldBefore;
			// Storing the balance right away keeps the bonus in PlayerPrefs even if the player
			// leaves without pressing SaveAndNextWave or presses Reset.
			PlayerPrefs.SetInt ("numberGoldCurrent2", numberGoldCurrent);
			// The label shows what is left to spend.
			numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			// Hiding the button and setting the counter to 0 together stop this block from paying
			// again on later frames. A new payment needs the counter set back to 10.
			buttonGetGoldVideoUnity.gameObject.SetActive (false);
			numberGiftUnity = 0;
		}
		// Same amounts and steps as the block above, driven by the second video counter and
		// button. Both can be paid on the same screen, and each adds its own bonus.
		if (numberGiftAdmob == 10) {
			int goldBefore = numberGoldCurrentTmp;
			if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
				numberGoldCurrentTmp += 1500;
			}

			if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
				numberGoldCurrentTmp += 2000;
			}

			if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
				numberGoldCurrentTmp += 3000;
			}

			if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
				numberGoldCurrentTmp += 4000;
			}

			if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
				numberGoldCurrentTmp += 5000;
			}

			if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
				numberGoldCurrentTmp += 3000;
			}

			if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
				numberGoldCurrentTmp += 4000;
			}

			// Moves the bonus into the stored total without counting the gold spent on this
			// screen. The difference uses this block's own snapshot, not the one from the block
			// above.
			numberGoldCurrent += numberGoldCurrentTmp - goldBefore;
			PlayerPrefs.SetInt ("numberGoldCurrent2", numberGoldCurrent);
			numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			// Hides only the second video button; the first keeps its own state.
			buttonGetGoldVideoAdmob.gameObject.SetActive (false);
			numberGiftAdmob = 0;
		}
		// Full-screen ad bonus, smaller than the video rewards: 500 for world 1, 600 for world 2,
		// 800 for worlds 3 and 9, 1000 for worlds 4 and 10, and 1200 for worlds 5 to 8. For
		// example, in PreLevel5-6 a spendable 300 becomes 1500.
		if (displayedFullAds) {
			// Snapshot for this block alone, so the stored balance gains only this bonus even if a
			// video reward was paid earlier in the same frame.
			int goldBefore = numberGoldCurrentTmp;
			if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
				numberGoldCurrentTmp += 500;
			}

			if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
				numberGoldCurrentTmp += 600;
			}

			if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
				numberGoldCurrentTmp += 800;
			}

			if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
				numberGoldCurrentTmp += 1000;
			}

			if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
				numberGoldCurrentTmp += 1200;
			}

			if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
				numberGoldCurrentTmp += 1200;
			}

			if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
				numberGoldCurrentTmp += 1200;
			}

			if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
				numberGoldCurrentTmp += 1200;
			}

			if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
				numberGoldCurrentTmp += 800;
			}

			if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
				numberGoldCurrentTmp += 1000;
			}

			// Same bookkeeping as the video blocks: the stored total grows by the bonus and is
			// saved, while purchases stay pending.
			numberGoldCurrent += numberGoldCurrentTmp - goldBefore;
			PlayerPrefs.SetInt ("numberGoldCurrent2", numberGoldCurrent);
			numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			// Hides the bonus button even though the flag could be set again. A later true value
			// still pays, but the button stays hidden.
			buttonGetBonusGold.gameObject.SetActive (false);
			// Cleared last, so the bonus is paid only on this frame.
			displayedFullAds = false;
		}
	}

	/// <summary>
	/// Buys one energy step for the current world, if the working gold covers
	/// numberGoldUpgradeEnergy and both the stored and working energy are under that world's cap.
	/// Success plays the coin sound, raises the working energy, takes the price and refreshes both
	/// labels; failure plays the warning sound and changes nothing.
	/// </summary>
	public void AddEnergy ()
	{
		// World 1: cap 1000, step 50.
		if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
			// The cap is checked before the step is added, so the last purchase can pass it. From
			// 980 one press gives 1030, and the next press warns. The working value starts at the
			// stored one and only grows, so the working check is the one that ends buying.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1000) && (numberEnergyTmp < 1000)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				// For example, with a price of 200 and 450 gold, two presses raise energy by 100
				// and leave 50 gold; the third press warns.
				numberEnergyTmp += 50;
				// Gold can't go below zero here, because the check above requires at least the
				// price.
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				// A refusal makes no change, whether it comes from too little gold or a reached
				// cap.
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		// World 2: cap 1300, step 60. The other worlds follow the same pattern with their own cap
		// and step.
		if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1300) && (numberEnergyTmp < 1300)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 60;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1400) && (numberEnergyTmp < 1400)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 70;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1500) && (numberEnergyTmp < 1500)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 75;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		// Worlds 5, 6 and 7 share cap 1600 and step 80; world 8 keeps cap 1600 but steps by 85.
		if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1600) && (numberEnergyTmp < 1600)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 80;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1600) && (numberEnergyTmp < 1600)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 80;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1600) && (numberEnergyTmp < 1600)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 80;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1600) && (numberEnergyTmp < 1600)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 85;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		// World 9: cap 1780, step 90. From 1700 one press gives 1790, and the next press warns.
		if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 1780) && (numberEnergyTmp < 1780)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 90;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		// World 10: cap 2000, step 90, the highest energy cap on this screen.
		if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeEnergy) && (PlayerPrefs.GetInt ("numberEnergy") < 2000) && (numberEnergyTmp < 2000)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				numberEnergyTmp += 90;
				numberGoldCurrentTmp -= numberGoldUpgradeEnergy;
				textnumberEnergy.text = "" + numberEnergyTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
	}

	/// <summary>
	/// Lowers the working bullet value, read and stored under the key "numbertimeLoadBullet3", by a
	/// world-dependent step. A press succeeds only while the gold covers
	/// numberGoldUpgradeSpeedBullet and both the stored and working values are above that world's
	/// floor. The floor is 0.5 for worlds 1 to 7, 0.4 for world 8 and 0.3 for worlds 9 and 10, and
	/// the steps grow from 0.08 to 0.16.
	/// </summary>
	public void AddSpeedBullet ()
	{
		if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
			// The floor is compared before the step is taken, so the value can fall below it. If
			// the key was never stored, GetFloat returns 0, which is not above the floor, so every
			// press warns.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.5f) && (speedBulletCurrentTmp > 0.5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				// World 1: from 0.6 a press gives 0.52, the next gives 0.44, and then 0.44 is no
				// longer above 0.5, so further presses warn.
				speedBulletCurrentTmp -= 0.08f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				// Float steps such as 0.08 are not exact in binary, so the working value can drift
				// slightly; rounding keeps the label at two decimals.
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.5f) && (speedBulletCurrentTmp > 0.5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				// World 2 steps by 0.10, so 0.65 goes to 0.55 and then to 0.45 before the floor
				// stops it.
				speedBulletCurrentTmp -= 0.10f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.5f) && (speedBulletCurrentTmp > 0.5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedBulletCurrentTmp -= 0.12f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.5f) && (speedBulletCurrentTmp > 0.5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedBulletCurrentTmp -= 0.13f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.5f) && (speedBulletCurrentTmp > 0.5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				// Worlds 5, 6 and 7 share the 0.14 step and the 0.5 floor.
				speedBulletCurrentTmp -= 0.14f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.5f) && (speedBulletCurrentTmp > 0.5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedBulletCurrentTmp -= 0.14f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.5f) && (speedBulletCurrentTmp > 0.5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedBulletCurrentTmp -= 0.14f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
			// World 8 lowers the floor to 0.4 but keeps the 0.14 step: from 0.5 a press gives
			// 0.36, and then it stops.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.4f) && (speedBulletCurrentTmp > 0.4f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedBulletCurrentTmp -= 0.14f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
			// World 9: floor 0.3, step 0.15. From 0.4 one press gives 0.25.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.3f) && (speedBulletCurrentTmp > 0.3f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedBulletCurrentTmp -= 0.15f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
			// World 10: floor 0.3, step 0.16, so 0.35 goes to 0.19 in one press.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedBullet) && (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") > 0.3f) && (speedBulletCurrentTmp > 0.3f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedBulletCurrentTmp -= 0.16f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedBullet;
				textSpeedBullet.text = "" + Mathf.Round (speedBulletCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
	}

	/// <summary>
	/// Raises the working bullet damage by a world-dependent step. A press succeeds while the gold
	/// covers numberGoldUpgradeDamageBullet and both the stored and working damage are under the
	/// cap. The caps grow from 100 in world 1 to 300 in world 10, and the steps from 10 to 32.
	/// </summary>
	public void UpgradeDamageBullet ()
	{
		if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
			// World 1: cap 100, step 10. From 90 a press gives 100, and the next press warns,
			// since 100 is not under 100.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 100) && (damageBulletCurrentTmp < 100)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 10;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
			// World 2: cap 130, step 15. From 125 one press gives 140.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 130) && (damageBulletCurrentTmp < 130)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 15;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
			// World 3: cap 180, step 20.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 180) && (damageBulletCurrentTmp < 180)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 20;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
			// World 4: cap 200, step 23. From 180 a press gives 203, so the final value can pass
			// the cap by up to one step less one.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 200) && (damageBulletCurrentTmp < 200)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 23;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
			// Worlds 5, 6 and 7 keep cap 200 and step by 25.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 200) && (damageBulletCurrentTmp < 200)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 25;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 200) && (damageBulletCurrentTmp < 200)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 25;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 200) && (damageBulletCurrentTmp < 200)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 25;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
			// World 8: cap 250, step 28. World 9 follows with 280 and 30.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 250) && (damageBulletCurrentTmp < 250)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 28;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 280) && (damageBulletCurrentTmp < 280)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 30;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
			// World 10: cap 300, step 32. From 290 one press gives 322.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageBullet) && (PlayerPrefs.GetInt ("numberDamageBullet") < 300) && (damageBulletCurrentTmp < 300)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageBulletCurrentTmp += 32;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageBullet;
				textDamageBullet.text = "" + damageBulletCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
	}

	/// <summary>
	/// Lowers the working rocket value, stored under "numbertimeLoadRocket", in the same way as
	/// AddSpeedBullet but on a larger scale. The floors are 6 for worlds 1 to 3, 5 for worlds 4 to
	/// 7, 4 for world 8 and 3 for worlds 9 and 10. The steps go from 0.4 to 0.85, and the price is
	/// numberGoldUpgradeSpeedRocket.
	/// </summary>
	public void AddSpeedRocket ()
	{
		if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
			// A missing key reads as 0, which is not above 6, so this world then only plays the
			// warning sound.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 6f) && (speedRocketCurrentTmp > 6f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				// World 1: from 6.5 a press gives 6.1, the next gives 5.7, and then the floor
				// stops it.
				speedRocketCurrentTmp -= 0.4f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 6f) && (speedRocketCurrentTmp > 6f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				// World 2 steps by 0.5 and world 3 by 0.6, both down to a floor of 6.
				speedRocketCurrentTmp -= 0.5f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 6f) && (speedRocketCurrentTmp > 6f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedRocketCurrentTmp -= 0.6f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
			// World 4 drops the floor to 5 and steps by 0.65: from 5.3 one press gives 4.65.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 5f) && (speedRocketCurrentTmp > 5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedRocketCurrentTmp -= 0.65f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 5f) && (speedRocketCurrentTmp > 5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				// Worlds 5, 6 and 7 share step 0.7 and floor 5.
				speedRocketCurrentTmp -= 0.7f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 5f) && (speedRocketCurrentTmp > 5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedRocketCurrentTmp -= 0.7f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 5f) && (speedRocketCurrentTmp > 5f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedRocketCurrentTmp -= 0.7f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
			// World 8: floor 4, step 0.75. From 4.5 a press gives 3.75, and the next press warns.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 4f) && (speedRocketCurrentTmp > 4f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedRocketCurrentTmp -= 0.75f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
			// World 9: floor 3, step 0.8. World 10 below keeps floor 3 and steps by 0.85.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 3f) && (speedRocketCurrentTmp > 3f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedRocketCurrentTmp -= 0.8f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeSpeedRocket) && (PlayerPrefs.GetFloat ("numbertimeLoadRocket") > 3f) && (speedRocketCurrentTmp > 3f)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				speedRocketCurrentTmp -= 0.85f;
				numberGoldCurrentTmp -= numberGoldUpgradeSpeedRocket;
				textSpeedRocket.text = "" + Mathf.Round (speedRocketCurrentTmp * 100) / 100;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
	}

	/// <summary>
	/// Raises the working rocket damage by a world-dependent step while the gold covers
	/// numberGoldUpgradeDamageRocket and both the stored and working damage are under the cap. The
	/// caps go from 500 in world 1 to 3000 in world 10, and the steps from 50 to 95.
	/// </summary>
	public void UpgradeDamageRocket ()
	{
		if (Application.loadedLevelName == "PreLevel1-2" || Application.loadedLevelName == "PreLevel1-3" || Application.loadedLevelName == "PreLevel1-4") {
			// World 1: cap 500, step 50. From 480 a press gives 530, and then it stops.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 500) && (damageRocketCurrentTmp < 500)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 50;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel2-2" || Application.loadedLevelName == "PreLevel2-3" || Application.loadedLevelName == "PreLevel2-4" || Application.loadedLevelName == "PreLevel2-5") {
			// World 2: cap 800, step 60. World 3 uses 1100 and 70, and world 4 uses 1300 and 75.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 800) && (damageRocketCurrentTmp < 800)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 60;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel3-2" || Application.loadedLevelName == "PreLevel3-3" || Application.loadedLevelName == "PreLevel3-4" || Application.loadedLevelName == "PreLevel3-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 1100) && (damageRocketCurrentTmp < 1100)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 70;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel4-2" || Application.loadedLevelName == "PreLevel4-3" || Application.loadedLevelName == "PreLevel4-4" || Application.loadedLevelName == "PreLevel4-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 1300) && (damageRocketCurrentTmp < 1300)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 75;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel5-2" || Application.loadedLevelName == "PreLevel5-3" || Application.loadedLevelName == "PreLevel5-4" || Application.loadedLevelName == "PreLevel5-5" || Application.loadedLevelName == "PreLevel5-6") {
			// Worlds 5, 6 and 7 share cap 1500 and step 80.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 1500) && (damageRocketCurrentTmp < 1500)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 80;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel6-2" || Application.loadedLevelName == "PreLevel6-3" || Application.loadedLevelName == "PreLevel6-4" || Application.loadedLevelName == "PreLevel6-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 1500) && (damageRocketCurrentTmp < 1500)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 80;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel7-2" || Application.loadedLevelName == "PreLevel7-3" || Application.loadedLevelName == "PreLevel7-4" || Application.loadedLevelName == "PreLevel7-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 1500) && (damageRocketCurrentTmp < 1500)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 80;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel8-2" || Application.loadedLevelName == "PreLevel8-3" || Application.loadedLevelName == "PreLevel8-4" || Application.loadedLevelName == "PreLevel8-5") {
			// World 8: cap 2000, step 85. World 9 uses 2500 and 90.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 2000) && (damageRocketCurrentTmp < 2000)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 85;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel9-2" || Application.loadedLevelName == "PreLevel9-3" || Application.loadedLevelName == "PreLevel9-4" || Application.loadedLevelName == "PreLevel9-5") {
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 2500) && (damageRocketCurrentTmp < 2500)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 90;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
		if (Application.loadedLevelName == "PreLevel10-2" || Application.loadedLevelName == "PreLevel10-3" || Application.loadedLevelName == "PreLevel10-4" || Application.loadedLevelName == "PreLevel10-5") {
			// World 10: cap 3000, step 95. From 2950 one press gives 3045.
			if ((numberGoldCurrentTmp >= numberGoldUpgradeDamageRocket) && (PlayerPrefs.GetInt ("numberDamageRocket") < 3000) && (damageRocketCurrentTmp < 3000)) {
				SoundManager.GetInstance ().StartMusic (Sounds.COIN);
				damageRocketCurrentTmp += 95;
				numberGoldCurrentTmp -= numberGoldUpgradeDamageRocket;
				textDamageRocket.text = "" + damageRocketCurrentTmp;
				numberGoldCurrentLabel.text = "" + numberGoldCurrentTmp;
			} else {
				SoundManager.GetInstance ().StartMusic (Sounds.WARNING);
			}
		}
	}

	/// <summary>
	/// Commits every working value to PlayerPrefs and then loads the level paired with this
	/// PreLevel scene. The writes come first so the loaded level reads the upgraded stats. Gold is
	/// stored as the spendable balance: with 3000 stored, 1000 spent and a 1500 bonus, 3500 is
	/// written.
	/// </summary>
	public void SaveAndNextWave ()
	{
		// The click sound plays before anything else, even if no level name matches.
		SoundManager.GetInstance ().StartMusic (Sounds.BUTTON);
		// Writes the working copies, not the labels, so the rounding shown on screen never reaches
		// the stored floats.
		PlayerPrefs.SetInt ("numberEnergy", numberEnergyTmp);
		PlayerPrefs.SetFloat ("numbertimeLoadBullet3", speedBulletCurrentTmp);
		PlayerPrefs.SetInt ("numberDamageBullet", damageBulletCurrentTmp);
		PlayerPrefs.SetFloat ("numbertimeLoadRocket", speedRocketCurrentTmp);
		PlayerPrefs.SetInt ("numberDamageRocket", damageRocketCurrentTmp);
		// Overwrites the total that Update saved. The spendable value already includes every
		// bonus, so the bonuses are kept and only the spending is applied.
		PlayerPrefs.SetInt ("numberGoldCurrent2", numberGoldCurrentTmp);
		// Each PreLevel scene maps to the level of the same name without the "Pre" prefix. Since
		// the names are distinct, at most one branch matches. If none matches, the stats are still
		// saved, but no level loads.
		if (Application.loadedLevelName == "PreLevel1-2") {
			Application.LoadLevel ("Level1-2");
		}
		if (Application.loadedLevelName == "PreLevel1-3") {
			Application.LoadLevel ("Level1-3");
		}
		if (Application.loadedLevelName == "PreLevel1-4") {
			Application.LoadLevel ("Level1-4");
		}
		// PreLevel1-5 has a level here, though no upgrade or reward group lists it. In that scene,
		// presses and rewards change nothing, and saving stores the unchanged values.
		if (Application.loadedLevelName == "PreLevel1-5") {
			Application.LoadLevel ("Level1-5");
		}
		if (Application.loadedLevelName == "PreLevel2-2") {
			Application.LoadLevel ("Level2-2");
		}
		if (Application.loadedLevelName == "PreLevel2-3") {
			Application.LoadLevel ("Level2-3");
		}
		if (Application.loadedLevelName == "PreLevel2-4") {
			Application.LoadLevel ("Level2-4");
		}
		if (Application.loadedLevelName == "PreLevel2-5") {
			Application.LoadLevel ("Level2-5");
		}
		if (Application.loadedLevelName == "PreLevel3-2") {
			Application.LoadLevel ("Level3-2");
		}
		if (Application.loadedLevelName == "PreLevel3-3") {
			Application.LoadLevel ("Level3-3");
		}
		if (Application.loadedLevelName == "PreLevel3-4") {
			Application.LoadLevel ("Level3-4");
		}
		if (Application.loadedLevelName == "PreLevel3-5") {
			Application.LoadLevel ("Level3-5");
		}
		if (Application.loadedLevelName == "PreLevel4-2") {
			Application.LoadLevel ("Level4-2");
		}
		if (Application.loadedLevelName == "PreLevel4-3") {
			Application.LoadLevel ("Level4-3");
		}
		if (Application.loadedLevelName == "PreLevel4-4") {
			Application.LoadLevel ("Level4-4");
		}
		if (Application.loadedLevelName == "PreLevel4-5") {
			Application.LoadLevel ("Level4-5");
		}
		if (Application.loadedLevelName == "PreLevel5-2") {
			Application.LoadLevel ("Level5-2");
		}
		if (Application.loadedLevelName == "PreLevel5-3") {
			Application.LoadLevel ("Level5-3");
		}
		if (Application.loadedLevelName == "PreLevel5-4") {
			Application.LoadLevel ("Level5-4");
		}
		if (Application.loadedLevelName == "PreLevel5-5") {
			Application.LoadLevel ("Level5-5");
		}
		// World 5 reaches a -6 scene, matching the extra name in its upgrade and reward groups.
		if (Application.loadedLevelName == "PreLevel5-6") {
			Application.LoadLevel ("Level5-6");
		}
		if (Application.loadedLevelName == "PreLevel6-2") {
			Application.LoadLevel ("Level6-2");
		}
		if (Application.loadedLevelName == "PreLevel6-3") {
			Application.LoadLevel ("Level6-3");
		}
		if (Application.loadedLevelName == "PreLevel6-4") {
			Application.LoadLevel ("Level6-4");
		}
		if (Application.loadedLevelName == "PreLevel6-5") {
			Application.LoadLevel ("Level6-5");
		}
		if (Application.loadedLevelName == "PreLevel7-2") {
			Application.LoadLevel ("Level7-2");
		}
		if (Application.loadedLevelName == "PreLevel7-3") {
			Application.LoadLevel ("Level7-3");
		}
		if (Application.loadedLevelName == "PreLevel7-4") {
			Application.LoadLevel ("Level7-4");
		}
		if (Application.loadedLevelName == "PreLevel7-5") {
			Application.LoadLevel ("Level7-5");
		}
		if (Application.loadedLevelName == "PreLevel8-2") {
			Application.LoadLevel ("Level8-2");
		}
		if (Application.loadedLevelName == "PreLevel8-3") {
			Application.LoadLevel ("Level8-3");
		}
		if (Application.loadedLevelName == "PreLevel8-4") {
			Application.LoadLevel ("Level8-4");
		}
		if (Application.loadedLevelName == "PreLevel8-5") {
			Application.LoadLevel ("Level8-5");
		}
		if (Application.loadedLevelName == "PreLevel9-2") {
			Application.LoadLevel ("Level9-2");
		}
		if (Application.loadedLevelName == "PreLevel9-3") {
			Application.LoadLevel ("Level9-3");
		}
		if (Application.loadedLevelName == "PreLevel9-4") {
			Application.LoadLevel ("Level9-4");
		}
		if (Application.loadedLevelName == "PreLevel9-5") {
			Application.LoadLevel ("Level9-5");
		}
		if (Application.loadedLevelName == "PreLevel10-2") {
			Application.LoadLevel ("Level10-2");
		}
		if (Application.loadedLevelName == "PreLevel10-3") {
			Application.LoadLevel ("Level10-3");
		}
		if (Application.loadedLevelName == "PreLevel10-4") {
			Application.LoadLevel ("Level10-4");
		}
		if (Application.loadedLevelName == "PreLevel10-5") {
			Application.LoadLevel ("Level10-5");
		}
		// Application.LoadLevel does not end this method, so both ad calls still run after the
		// level is requested.
		adsControl.CloseBanner ();
		adsControl.CloseFullAds ();
	}

	/// <summary>
	/// Throws away the upgrades bought since the last save by reloading the labels and working
	/// copies from PlayerPrefs, which refunds the gold spent. It leaves the reward counters and
	/// buttons alone, so a reward already paid stays paid and its button stays hidden.
	/// </summary>
	public void Reset ()
	{
		// Plays the same click sound as SaveAndNextWave before reloading.
		SoundManager.GetInstance ().StartMusic (Sounds.BUTTON);
		// Ad bonuses were already added to the saved gold when they were granted, so a reset keeps
		// them.
		numberGoldCurrentLabel.text = "" + PlayerPrefs.GetInt ("numberGoldCurrent2");
		textnumberEnergy.text = "" + PlayerPrefs.GetInt ("numberEnergy");
		textSpeedBullet.text = "" + Mathf.Round (PlayerPrefs.GetFloat ("numbertimeLoadBullet3") * 100) / 100;
		textDamageBullet.text = "" + PlayerPrefs.GetInt ("numberDamageBullet");
		textSpeedRocket.text = "" + Mathf.Round (PlayerPrefs.GetFloat ("numbertimeLoadRocket") * 100) / 100;
		textDamageRocket.text = "" + PlayerPrefs.GetInt ("numberDamageRocket");
		// Reloaded after the labels, in the same order as Start, so every label and working value
		// comes from the same stored data.
		numberGoldCurrent = PlayerPrefs.GetInt ("numberGoldCurrent2");
		// The spendable gold returns to the stored total. For example, 4500 stored with 3500 left
		// to spend becomes 4500 spendable again.
		numberGoldCurrentTmp = numberGoldCurrent;
		// The working stats return to their stored values, so the caps and floors count from there
		// again.
		numberEnergyTmp = PlayerPrefs.GetInt ("numberEnergy");
		speedBulletCurrentTmp = PlayerPrefs.GetFloat ("numbertimeLoadBullet3");
		damageBulletCurrentTmp = PlayerPrefs.GetInt ("numberDamageBullet");
		speedRocketCurrentTmp = PlayerPrefs.GetFloat ("numbertimeLoadRocket");
		damageRocketCurrentTmp = PlayerPrefs.GetInt ("numberDamageRocket");
	}
}
