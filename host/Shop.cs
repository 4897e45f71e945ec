/*
 * Builds the shop scene shown before every stage after a world's first. It binds six labels and
 * five fixed upgrade costs to GameManagerPreLevel, gives three ad messages default text on
 * AdsControl, and binds the upgrade, reset, next and ad-reward buttons to the two scripts'
 * methods.
 */
using UnityEngine;
using static Host.Kit;

namespace Host {
	/// <summary>The shop before each stage after a world's first: upgrades, reset, next and ad rewards.</summary>
	public static class Shop {
		public static void Build () {
			GameObject canvas = Scenes.Common ();
			GameObject go = Obj ("ManagerPreLevel");
			GameManagerPreLevel shop = go.AddComponent<GameManagerPreLevel> ();
			AdsControl ads = go.AddComponent<AdsControl> ();
			shop.numberGoldCurrentLabel = Label (canvas, "Gold");
			shop.textnumberEnergy = Label (canvas, "Energy");
			shop.textSpeedBullet = Label (canvas, "SpeedBullet");
			shop.textDamageBullet = Label (canvas, "DamageBullet");
			shop.textSpeedRocket = Label (canvas, "SpeedRocket");
			shop.textDamageRocket = Label (canvas, "DamageRocket");
			// Fixed gold costs for each upgrade: energy 300, the two speeds 400 each and the two
			// damages 500 each.
			shop.numberGoldUpgradeEnergy = 300;
			shop.numberGoldUpgradeSpeedBullet = 400;
			shop.numberGoldUpgradeDamageBullet = 500;
			shop.numberGoldUpgradeSpeedRocket = 400;
			shop.numberGoldUpgradeDamageRocket = 500;
			// These labels start with their message text.
			ads.textNoVideo = Label (canvas, "NoVideo", "No video available now");
			ads.textNoInternet = Label (canvas, "NoInternet", "No internet connection");
			ads.textGetGoldOK = Label (canvas, "GetGoldOK", "You got more gold!");
			Btn (canvas, "AddEnergy", shop.AddEnergy);
			Btn (canvas, "AddSpeedBullet", shop.AddSpeedBullet);
			Btn (canvas, "UpgradeDamageBullet", shop.UpgradeDamageBullet);
			Btn (canvas, "AddSpeedRocket", shop.AddSpeedRocket);
			Btn (canvas, "UpgradeDamageRocket", shop.UpgradeDamageRocket);
			Btn (canvas, "Reset", shop.Reset);
			Btn (canvas, "Next", shop.SaveAndNextWave);
			// The three reward buttons are also kept on the shop script, so the shop can refer to
			// them by field.
			shop.buttonGetGoldVideoUnity = Btn (canvas, "VideoUnity", ads.VideoUnityClick);
			shop.buttonGetGoldVideoAdmob = Btn (canvas, "VideoAdmob", ads.VideoAdmobClick);
			shop.buttonGetBonusGold = Btn (canvas, "BonusGold", ads.FullAdsClickBonusGold);
			// The FullAds button is bound but kept in no field.
			Btn (canvas, "FullAds", ads.FullAdsClick);
		}
	}
}
