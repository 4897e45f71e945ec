/*
 * A text command loop that drives the game. Start registers the scenes, loads the first one and
 * runs a frame. After that, each Execute line either advances time, performs one button press or
 * key press inside a frame, or prints state. Presses run inside Runtime.Frame, with an extra frame
 * when a scene loads, so the next command always sees a started scene. Show reports the scene's
 * visible texts, pressable buttons, enabled images, Animator flags, body positions and tag counts.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	/// <summary>Reads the player's commands and hands taps and keys to the scripts.</summary>
	public class Shell {
		readonly Action<string> print;

		public Shell (Action<string> print) { this.print = print; }

		/// <summary>Registers the scenes and starts in one, as pressing Play with it open would.</summary>
		public static void Start (string scene) {
			Scenes.Register ();
			Runtime.LoadScene (scene);
			Runtime.Frame ();
		}

		/// <summary>Runs one command; false once the game has quit or the player said quit.</summary>
		public bool Execute (string line) {
			// Splits into at most two parts: the command, and everything after it as one argument.
			// "  wait 1.5 " gives "wait" and "1.5". A blank line gives nothing and is ignored.
			string[] words = line.Trim ().Split (new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			string arg = words.Length > 1 ? words [1].Trim () : "";
			float seconds;
			switch (words [0]) {
			case "wait":
				// Parsing uses the invariant culture, so "0.5" is accepted and "0,5" is rejected
				// whatever the machine's locale.
				if (!float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) print ("usage: wait SECONDS");
				else Runtime.Run (seconds);
				break;
			case "click": Press (arg, b => b.Click ()); break;
			case "down": Press (arg, b => b.Down ()); break;
			case "up": Press (arg, b => b.Up ()); break;
			case "key":
				if (arg != "Escape") { print ("only the Escape key is known"); break; }
				// The key is pressed first, and then a frame runs with no button action, so the
				// scripts see it during that frame.
				Input.PressKey (KeyCode.Escape);
				FrameAndStart (null);
				break;
			case "show": Show (); break;
			case "prefs": foreach (string l in PlayerPrefs.Lines ()) print (l); break;
			case "quit": return false;
			default: print ("unknown command: " + words [0] + " (wait, click, down, up, key, show, prefs, quit)"); break;
			}
			// Any command, not just quit, returns false once the game has asked to quit.
			return !Runtime.QuitRequested;
		}

		static Button[] Buttons () {
			return Runtime.LiveObjects ().SelectMany (o => o.GetComponents<Button> ()).ToArray ();
		}

		/// <summary>Presses a button during the next frame, as the event system would.</summary>
		void Press (string name, Action<Button> action) {
			// Several buttons can share a name, such as "Back" or "Yes". The first one that can be
			// pressed wins, and the message tells a missing name apart from one that exists only
			// hidden.
			Button[] named = Buttons ().Where (b => b.gameObject.name == name).ToArray ();
			Button button = named.FirstOrDefault (b => b.pressable);
			if (button == null) {
				print (named.Length == 0 ? "no button named " + name : "button " + name + " is hidden and cannot be pressed");
				return;
			}
			// The press is deferred into the frame, so it happens during the frame's input rather
			// than between frames.
			FrameAndStart (() => action (button));
		}

		/// <summary>Runs a frame; when it loaded a scene, one more, so that the new scene has started.</summary>
		static void FrameAndStart (Action input) {
			// A change in the load counter across the frame means the press or key loaded a scene.
			int loads = Runtime.SceneLoads;
			Runtime.Frame (input);
			if (Runtime.SceneLoads != loads) Runtime.Frame ();
		}

		void Show () {
			print ("scene " + Runtime.SceneName + ", time " + Time.time.ToString ("F2", CultureInfo.InvariantCulture)
				+ (Time.timeScale == 0 ? " (stopped)" : ""));
			foreach (GameObject go in Runtime.LiveObjects ()) {
				Text text = go.GetComponent<Text> ();
				if (text != null && Visible (go)) print ("  text " + go.name + ": " + text.text);
			}
			print ("  buttons: " + string.Join (" ", Buttons ().Where (b => b.pressable).Select (b => b.gameObject.name)));
			// Only enabled images are listed, so result images whose parts EndAnimation has
			// disabled do not appear.
			var images = Runtime.LiveObjects ().Where (o => o.GetComponent<Image> () != null && o.GetComponent<Image> ().enabled && Visible (o));
			if (images.Any ()) print ("  images: " + string.Join (" ", images.Select (o => o.name)));
			foreach (GameObject go in Runtime.LiveObjects ().Where (o => o.activeInHierarchy)) {
				Animator animator = go.GetComponent<Animator> ();
				if (animator != null && animator.SetFlags ().Any ()) print ("  " + go.name + " flags: " + string.Join (" ", animator.SetFlags ()));
			}
			// StartsWith("Enemy") also takes "EnemyHuge", "EnemySpecialBonus" and the other enemy
			// tags; the hunter is matched exactly.
			var bodies = Runtime.LiveObjects ().Where (o => o.activeInHierarchy && (o.tag == "Hunter" || o.tag.StartsWith ("Enemy")));
			var places = bodies.Select (o => o.tag + " " + o.transform.position + Bar (o)).Append ("camera " + Camera.main.transform.position);
			print ("  where: " + string.Join (", ", places));
			var tags = Runtime.LiveObjects ().Where (o => o.activeInHierarchy && o.tag != "Untagged").GroupBy (o => o.tag);
			print ("  tags: " + string.Join (", ", tags.Select (g => g.Key + " " + g.Count ())));
		}

		/// <summary>What is left of an enemy's health bar, as " bar LEFT/MAX".</summary>
		static string Bar (GameObject go) {
			// Only a direct child named "HealthBar" counts. Objects without one get an empty
			// string, and a boss at 350 of 400 shows " bar 350/400".
			Transform bar = go.transform.Find ("HealthBar");
			if (bar == null) return "";
			HealthBar health = bar.GetComponent<HealthBar> ();
			return " bar " + health.currentHealth.ToString (CultureInfo.InvariantCulture) + "/" + health.maxHealth.ToString (CultureInfo.InvariantCulture);
		}

		static bool Visible (GameObject go) {
			if (!go.activeInHierarchy) return false;
			// Walks from the object up to the root. Any disabled Canvas on the way hides it, even
			// where the object itself is active.
			for (Transform t = go.transform; t != null; t = t.parent) {
				Canvas canvas = t.gameObject.GetComponent<Canvas> ();
				if (canvas != null && !canvas.enabled) return false;
			}
			return true;
		}
	}
}
