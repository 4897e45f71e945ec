// Stand-in for the Unity engine: objects, components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public string name;

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static bool operator == (Object a, Object b) {
			bool aNull = ReferenceEquals (a, null) || a.destroyed;
			bool bNull = ReferenceEquals (b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static Object Instantiate (Object original) {
			return Runtime.Clone (original, null, null);
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Runtime.Clone (original, position, rotation);
		}

		/// <summary>Takes effect at the end of the frame; Destroy(null) does nothing.</summary>
		public static void Destroy (Object obj) {
			if (obj != null) Runtime.pendingDestroy.Add (obj);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool isPrefab;
		internal bool activeSelfFlag = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Runtime.allObjects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy {
			get { return activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		/// <summary>Live: in the scene (not part of a prefab) and not destroyed.</summary>
		internal bool IsLive {
			get {
				Transform root = transform;
				while (root.parent != null) root = root.parent;
				return !destroyed && !root.gameObject.isPrefab;
			}
		}

		public void SetActive (bool value) {
			activeSelfFlag = value;
			if (value && IsLive && !Runtime.building) Runtime.AwakeHierarchy (this);
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components) if (c is T && !c.destroyed) return c as T;
			return null;
		}

		public T[] GetComponents<T> () where T : class {
			return components.Where (c => c is T && !c.destroyed).Cast<T> ().ToArray ();
		}

		public T GetComponentInChildren<T> () where T : class {
			if (!activeInHierarchy && IsLive) return null;
			T found = GetComponent<T> ();
			if (found != null) return found;
			foreach (Transform child in transform.children) {
				if (!child.gameObject.activeSelf) continue;
				found = child.gameObject.GetComponentInChildren<T> ();
				if (found != null) return found;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (IsLive && activeInHierarchy && !Runtime.building) Runtime.AwakeHierarchy (this);
			return c;
		}

		/// <summary>Calls the named method, private ones included, on every behaviour of this object.</summary>
		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour) Runtime.Call (c, methodName);
			}
		}

		public static GameObject Find (string name) {
			return Runtime.LiveObjects ().FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}
		public static GameObject FindWithTag (string tag) {
			return Runtime.LiveObjects ().FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}
	}

	public class Component : Object {
		GameObject owner;
		public GameObject gameObject {
			get { return owner; }
			internal set { owner = value; name = value.name; }
		}
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T> () where T : class { return owner.GetComponent<T> (); }
		public T GetComponentInChildren<T> () where T : class { return owner.GetComponentInChildren<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			return Runtime.StartCoroutine (this, routine);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	/// <summary>Position, rotation and scale; a child's position follows its parent's.</summary>
	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = value; }
		}

		public Vector3 lossyScale {
			get {
				Vector3 s = localScale;
				if (parentTransform != null) {
					Vector3 p = parentTransform.lossyScale;
					s = new Vector3 (s.x * p.x, s.y * p.y, s.z * p.z);
				}
				return s;
			}
		}

		/// <summary>The direct child with this name, or null.</summary>
		public Transform Find (string childName) {
			return children.FirstOrDefault (c => !c.gameObject.destroyed && c.gameObject.name == childName);
		}

		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
