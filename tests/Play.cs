using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

namespace Tests {
	/// <summary>Drives the host's scenes the way the host does, and reads what the player would see.</summary>
	static class Play {
		public static readonly List<string> Log = new List<string> ();
		static readonly Shell shell = new Shell (Log.Add);

		static Play () { Runtime.Reported += Log.Add; }

		/// <summary>Starts a scene afresh with these saved values ("key=value"; a float has a point).</summary>
		public static void Start (string scene, params string[] prefs) {
			Runtime.Reset ();
			Random.InitState (7);
			foreach (string pref in prefs) {
				string[] kv = pref.Split ('=');
				if (kv [1].Contains ('.')) PlayerPrefs.SetFloat (kv [0], float.Parse (kv [1], CultureInfo.InvariantCulture));
				else PlayerPrefs.SetInt (kv [0], int.Parse (kv [1]));
			}
			Shell.Start (scene);
			Log.Clear ();
		}

		public static void Do (params string[] commands) {
			foreach (string command in commands) shell.Execute (command);
		}

		public static string Text (string name) {
			GameObject go = GameObject.Find (name);
			return go == null ? null : go.GetComponent<Text> ().text;
		}

		public static bool Pressable (string name) {
			return Runtime.LiveObjects ().Any (o => o.name == name && o.GetComponent<Button> () != null && o.GetComponent<Button> ().pressable);
		}

		public static T Get<T> (string name) where T : class { return GameObject.Find (name).GetComponent<T> (); }

		public static int Count (string tag) { return Runtime.LiveObjects ().Count (o => o.activeInHierarchy && o.tag == tag); }

		public static List<GameObject> Tagged (string tag) { return Runtime.LiveObjects ().Where (o => o.activeInHierarchy && o.tag == tag).ToList (); }

		public static int Heard (string sound) { return Log.Count (l => l == "sound: " + sound); }

		/// <summary>The enemy prefab a spawner was given in the scene.</summary>
		public static GameObject Prefab (string spawner) {
			return (GameObject)typeof (SpawnerEnemy).GetField ("enemy", BindingFlags.Instance | BindingFlags.NonPublic)
				.GetValue (Get<SpawnerEnemy> (spawner));
		}

		/// <summary>A live copy of a prefab at (x, y), as the game's own Instantiate makes them.</summary>
		public static GameObject Spawn (GameObject prefab, float x, float y) {
			return (GameObject)Object.Instantiate (prefab, new Vector3 (x, y), Quaternion.identity);
		}

		public static Hunter HunterScript { get { return Get<Hunter> ("Hunter"); } }
		/// <summary>The boss prefab the scene's SpawnerHugeEnemy of that number (the first by default) was given.</summary>
		public static GameObject BossPrefab (int spawner = 1) { return Get<SpawnerHugeEnemy> ("SpawnerHugeEnemy" + spawner).hugeEnemy; }
		public static GameManagerOK Manager { get { return Get<GameManagerOK> ("ManagerGame"); } }

		public static float Health (GameObject enemy) { return enemy.transform.Find ("HealthBar").GetComponent<HealthBar> ().currentHealth; }
	}
}
