/*
 * Builds every non-level scene in code and registers every scene builder, the levels and shops
 * included, by scene name. Each builder starts from Common, which makes the sound manager, the
 * camera and the canvas. It then puts its scripts on a manager object and binds canvas buttons to
 * those scripts' methods by name. Register has to run before any scene is loaded by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host {
	/// <summary>
	/// Builds each scene in code, as the Unity scene files would lay them out, with blank
	/// placeholders for art and sound. Build order: MainMenu, Info, Guide, Index, LevelMenu, then
	/// the intros, the levels and the shops.
	/// </summary>
	public static class Scenes {
		/// <summary>Stages per world: world 1 has stages 1 to 4, worlds 2 to 10 stages 1 to 5.</summary>
		public static int Stages (int world) { return world == 1 ? 4 : 5; }

		/// <summary>
		/// Stage 1 has no suffix: (3, 1) gives "Level3" and (3, 2) gives "Level3-2".
		/// </summary>
		public static string LevelName (int world, int stage) { return stage == 1 ? "Level" + world : "Level" + world + "-" + stage; }

		/// <summary>
		/// This makes 11 intro scenes, 4 + 9 × 5 = 49 level scenes, and 3 + 9 × 4 = 39 shop scenes,
		/// the shops only for stages after the first.
		/// </summary>
		public static void Register () {
			Runtime.RegisterScene ("MainMenu", MainMenu);
			foreach (string name in new[] { "Info", "Guide", "Index" }) Runtime.RegisterScene (name, InfoPage);
			Runtime.RegisterScene ("LevelMenu", LevelMenu);
			for (int k = 1; k <= 11; k++) Runtime.RegisterScene ("Level" + k + "Intro", Intro);
			for (int w = 1; w <= 10; w++) {
				for (int s = 1; s <= Stages (w); s++) {
					// Copies made for the lambda. The loop variables of a for statement are shared
					// across iterations, so capturing w and s directly would make every level load
					// with the values the loops end on (w = 11).
					int world = w, stage = s;
					Runtime.RegisterScene (LevelName (w, s), () => Level.Build (world, stage));
					// The shop before stage s of world w, for example "PreLevel2-3", uses the same
					// builder for every such scene.
					if (s > 1) Runtime.RegisterScene ("PreLevel" + w + "-" + s, Shop.Build);
				}
			}
		}

		/// <summary>The parts of every scene: a SoundManager, the main camera and a canvas.</summary>
		public static GameObject Common () {
			GameObject sound = Obj ("SoundManager");
			sound.AddComponent<AudioSource> ();
			// One blank clip per name of the Sounds enum, in the enum's declared order.
			sound.AddComponent<SoundManager> ().clips = Enum.GetNames (typeof (Sounds)).Select (n => new AudioClip (n)).ToArray ();
			GameObject camera = Obj ("Main Camera", null, "MainCamera", 0, 0);
			// Size 10 makes the view 20 units high, the height that Kit.HalfWidth and Level's
			// screen-wide boxes assume.
			camera.AddComponent<Camera> ().orthographicSize = 10;
			camera.AddComponent<CameraShake> ();
			GameObject canvas = Obj ("Canvas");
			canvas.AddComponent<Canvas> ();
			return canvas;
		}

		static MenuScript Menu (GameObject go) {
			go.AddComponent<AdFullScreen> ();
			return go.AddComponent<MenuScript> ();
		}

		/// <summary>
		/// Returns the menu's Canvas so the scripts can hide or show the whole menu by enabling it.
		/// </summary>
		static Canvas QuitMenu (GameObject canvas, Action yes, Action no) {
			GameObject quit = Obj ("QuitMenu", canvas);
			Btn (quit, "Yes", yes);
			Btn (quit, "No", no);
			return quit.AddComponent<Canvas> ();
		}

		static void MainMenu () {
			GameObject canvas = Common ();
			GameObject go = Obj ("Menu");
			MenuScript menu = Menu (go);
			MenuQuitScript quit = go.AddComponent<MenuQuitScript> ();
			ButtonVolumeMainMenu volume = go.AddComponent<ButtonVolumeMainMenu> ();
			ShareAndRate share = go.AddComponent<ShareAndRate> ();
			Btn (canvas, "Play", menu.ChoseLevel);
			Btn (canvas, "Info", menu.Info);
			Btn (canvas, "Guide", menu.Guide);
			Btn (canvas, "Index", menu.Index);
			Btn (canvas, "Exit", quit.ExitPress);
			volume.btnVolume = Btn (canvas, "Volume", volume.Volume);
			volume.btnVolumeCancel = Btn (canvas, "VolumeCancel", volume.VolumeCancel);
			Btn (canvas, "Rate", share.RateUs);
			Btn (canvas, "RateFanPage", menu.Rate);
			Btn (canvas, "Share", share.OnAndroidTextSharingClick);
			Btn (canvas, "Facebook", menu.FlowingFacebook);
			Btn (canvas, "FanPage", menu.FlowingFanPage);
			Btn (canvas, "OtherApps", menu.OtherApps);
			// The menu and the quit script share one quit menu, so either can show or hide it.
			menu.quitMenu = quit.quitMenu = QuitMenu (canvas, menu.ExitGame2, quit.NoPress);
		}

		static void InfoPage () {
			GameObject canvas = Common ();
			// Info, Guide and Index all use this builder, which has only a Back button.
			Btn (canvas, "Back", Menu (Obj ("Menu")).BackToMainMenu);
		}

		static void LevelMenu () {
			GameObject canvas = Common ();
			MenuScript menu = Menu (Obj ("Menu"));
			Action[] loads = { menu.LoadLevel1, menu.LoadLevel2, menu.LoadLevel3, menu.LoadLevel4, menu.LoadLevel5, menu.LoadLevel6,
				menu.LoadLevel7, menu.LoadLevel8, menu.LoadLevel9, menu.LoadLevel10, menu.LoadLevel11 };
			for (int k = 1; k <= 11; k++) {
				GameObject button = Btn (canvas, "Level" + k, loads [k - 1]).gameObject;
				// Level 1 is never locked. Each later level's button gets an image child tagged
				// "lock" + k.
				if (k > 1) Obj ("Lock" + k, button, "lock" + k).AddComponent<Image> ();
			}
			Btn (canvas, "Back", menu.BackToMainMenuFromLevelMenu);
		}

		static void Intro () {
			GameObject canvas = Common ();
			MenuScript menu = Menu (Obj ("Menu"));
			Btn (canvas, "OK", menu.OKStart);
			Btn (canvas, "Back", menu.BackLevelScene);
		}
	}
}
