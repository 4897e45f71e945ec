// Stand-in for the Unity engine: time, screen, input, saved values, the application, logging,
// resources, camera, sound and animation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>0 stops game time: deltaTime is 0, fixed steps and WaitForSeconds wait.</summary>
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width = 1080;
		public static int height = 1920;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		internal static KeyCode? pressedKey;

		/// <summary>Presses a key for the next frame only.</summary>
		public static void PressKey (KeyCode key) { pressedKey = key; }

		public static bool GetKeyDown (KeyCode key) { return pressedKey == key; }
	}

	/// <summary>Values kept in memory; Load and Save keep them in a plain key=value file.</summary>
	public static class PlayerPrefs {
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) {
			object v;
			return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}
		public static float GetFloat (string key) {
			object v;
			return values.TryGetValue (key, out v) && v is float ? (float)v : 0f;
		}
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }

		/// <summary>Each line key=value; a float always has a decimal point, an int never.</summary>
		public static IEnumerable<string> Lines () {
			return values.Select (kv => kv.Key + "=" + (kv.Value is float ? FloatText ((float)kv.Value) : kv.Value.ToString ()));
		}

		static string FloatText (float f) {
			string s = f.ToString ("R", CultureInfo.InvariantCulture);
			return s.Contains ('.') || s.Contains ('E') ? s : s + ".0";
		}

		public static void Load (string path) {
			values.Clear ();
			if (!File.Exists (path)) return;
			foreach (string line in File.ReadAllLines (path)) {
				int eq = line.IndexOf ('=');
				if (eq <= 0) continue;
				string key = line.Substring (0, eq), text = line.Substring (eq + 1).Trim ();
				int i;
				float f;
				if (int.TryParse (text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) values [key] = i;
				else if (float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) values [key] = f;
			}
		}

		public static void Save (string path) { File.WriteAllLines (path, Lines ()); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		/// <summary>This machine has no internet; a test may set another answer.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
		public static string loadedLevelName { get { return Runtime.SceneName; } }

		/// <summary>Loads at the end of the frame; a name not in the build is reported and ignored.</summary>
		public static void LoadLevel (string name) { Runtime.RequestLoad (name); }
		public static void LoadLevel (int index) { Runtime.RequestLoad (index); }
		public static void OpenURL (string url) { Runtime.Report ("url: " + url); }
		public static void Quit () {
			Runtime.Report ("quit");
			Runtime.QuitRequested = true;
		}
	}

	public static class Debug {
		public static void Log (object message) { Runtime.Report ("log: " + message); }
		public static void LogWarning (object message) { Runtime.Report ("warning: " + message); }
		public static void LogError (object message) { Runtime.Report ("error: " + message); }
	}

	public static class Resources {
		/// <summary>The prefab the host registered under that name, or null.</summary>
		public static Object Load (string path) {
			GameObject prefab;
			return Runtime.resources.TryGetValue (path, out prefab) ? prefab : null;
		}
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		/// <summary>The first live, active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				return Runtime.LiveObjects ().Where (o => o.activeInHierarchy && o.tag == "MainCamera")
					.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null);
			}
		}
	}

	/// <summary>A blank placeholder for a sound: only its name.</summary>
	public class AudioClip : Object {
		public AudioClip (string name) { this.name = name; }
	}

	public static class AudioListener {
		/// <summary>While set, nothing is heard (and nothing reported).</summary>
		public static bool pause;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void PlayOneShot (AudioClip clip) { Play (clip); }
		public void PlayOneShot (AudioClip clip, float volumeScale) { Play (clip); }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Play (clip); }

		static void Play (AudioClip clip) {
			if (clip == null) {
				Debug.LogWarning ("PlayOneShot was called with a null AudioClip.");
				return;
			}
			if (!AudioListener.pause) Runtime.Report ("sound: " + clip.name);
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> flags = new Dictionary<string, bool> ();
		public float speed = 1;

		public void SetBool (string name, bool value) { flags [name] = value; }
		public bool GetBool (string name) {
			bool v;
			return flags.TryGetValue (name, out v) && v;
		}
		/// <summary>The flags that are set, for the host's show.</summary>
		public IEnumerable<string> SetFlags () { return flags.Where (kv => kv.Value).Select (kv => kv.Key); }
	}

	/// <summary>A disabled canvas hides everything below it.</summary>
	public class Canvas : Behaviour { }
}
