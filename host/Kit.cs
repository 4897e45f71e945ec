/*
 * Helpers that create GameObjects and add and configure components in code, standing in for laying
 * objects out in the editor. Obj makes the object that Btn and Label then attach a component to,
 * and Box and Audio add components to an existing object. Set and Wire fill script fields by
 * reflection: Set takes one field by name, and Wire walks a whole hierarchy and matches public
 * GameObject fields to a name-keyed prefab table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	/// <summary>Small helpers that build objects the way the Unity editor would lay them out.</summary>
	static class Kit {
		/// <summary>
		/// Half the visible width, in world units, for an orthographic camera of size 10
		/// (half-height 10, set in Scenes.Common) on a 1080-by-1920 screen: 10 × 1080 / 1920 =
		/// 5.625. Callers double it, to 11.25, for boxes that span the whole screen.
		/// </summary>
		public const float HalfWidth = 10f * 1080f / 1920f;

		public static GameObject Obj (string name, GameObject parent = null, string tag = null, float x = 0, float y = 0) {
			GameObject go = new GameObject (name);
			// The parent is set before localPosition, so x and y are relative to the parent when
			// there is one and to the world otherwise.
			if (parent != null) go.transform.parent = parent.transform;
			if (tag != null) go.tag = tag;
			go.transform.localPosition = new Vector3 (x, y);
			return go;
		}

		public static Button Btn (GameObject parent, string name, Action click) {
			Button b = Obj (name, parent).AddComponent<Button> ();
			// A null handler adds nothing, so the button has no click handler. Level wires its
			// hold buttons through onDown and onUp instead.
			if (click != null) b.onClick += click;
			return b;
		}

		public static Text Label (GameObject parent, string name, string text = "") {
			Text t = Obj (name, parent).AddComponent<Text> ();
			t.text = text;
			return t;
		}

		public static BoxCollider2D Box (GameObject go, float w, float h, bool trigger = false, float offsetY = 0) {
			BoxCollider2D box = go.AddComponent<BoxCollider2D> ();
			box.size = new Vector2 (w, h);
			box.offset = new Vector2 (0, offsetY);
			box.isTrigger = trigger;
			return box;
		}

		public static AudioSource Audio (GameObject go, string clip) {
			AudioSource source = go.AddComponent<AudioSource> ();
			source.clip = new AudioClip (clip);
			return source;
		}

		/// <summary>Sets a field by name, private [SerializeField] ones included, as the inspector does.</summary>
		public static void Set (object target, string field, object value) {
			// GetField gives null when no matching field exists, so a misspelt name throws a
			// NullReferenceException here. Private fields are found only where the runtime type
			// itself declares them, not where a base class does.
			target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
		}

		/// <summary>Points every public GameObject field whose name is a key of the table at that prefab.</summary>
		public static void Wire (GameObject root, IDictionary<string, GameObject> prefabs) {
			// Parent scripts come before child scripts, depth first. Only public instance fields
			// typed exactly GameObject are considered, and fields whose name is not a key keep
			// their current value.
			foreach (MonoBehaviour script in root.GetComponentsInHierarchy ()) {
				foreach (FieldInfo f in script.GetType ().GetFields ().Where (f => f.FieldType == typeof (GameObject))) {
					GameObject prefab;
					if (prefabs.TryGetValue (f.Name, out prefab)) f.SetValue (script, prefab);
				}
			}
		}

		/// <summary>
		/// Recursive collection: the object's own MonoBehaviours first, then each child's whole
		/// subtree in child order.
		/// </summary>
		static IEnumerable<MonoBehaviour> GetComponentsInHierarchy (this GameObject go) {
			var all = new List<MonoBehaviour> ();
			all.AddRange (go.GetComponents<MonoBehaviour> ());
			foreach (Transform child in go.transform) all.AddRange (child.gameObject.GetComponentsInHierarchy ());
			return all;
		}
	}
}
