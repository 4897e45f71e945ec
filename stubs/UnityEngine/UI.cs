// Stand-in for the Unity engine: uGUI texts, images and buttons.
using System;
using UnityEngine;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour { }

	public class Button : Behaviour {
		/// <summary>What a tap does, wired as the inspector would.</summary>
		public event Action onClick;
		/// <summary>Press and release, for buttons that act while held.</summary>
		public event Action onDown;
		public event Action onUp;

		/// <summary>Pressable while active in the hierarchy with no disabled Canvas above it.</summary>
		public bool pressable {
			get {
				if (!gameObject.activeInHierarchy || !enabled) return false;
				for (Transform t = transform; t != null; t = t.parent) {
					Canvas canvas = t.gameObject.GetComponent<Canvas> ();
					if (canvas != null && !canvas.enabled) return false;
				}
				return true;
			}
		}

		public void Click () { if (onClick != null) onClick (); }
		public void Down () { if (onDown != null) onDown (); }
		public void Up () { if (onUp != null) onUp (); }
	}
}
