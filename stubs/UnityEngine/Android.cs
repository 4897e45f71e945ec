// Stand-in for the Unity engine's Android bridge: no device here, so the calls are recorded and
// the current activity reports the intents it is asked to start.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class AndroidJavaObject {
		public readonly string className;
		public string action;
		public string type;
		public readonly List<KeyValuePair<string, object>> extras = new List<KeyValuePair<string, object>> ();
		/// <summary>For a chooser: the intent it wraps and its title.</summary>
		public AndroidJavaObject target;
		public string title;
		public readonly List<string> calls = new List<string> ();

		public AndroidJavaObject (string className, params object[] args) { this.className = className; }

		public T Call<T> (string methodName, params object[] args) {
			calls.Add (methodName);
			if (methodName == "setAction") action = (string)args [0];
			if (methodName == "setType") type = (string)args [0];
			if (methodName == "putExtra") extras.Add (new KeyValuePair<string, object> ((string)args [0], args [1]));
			return this is T ? (T)(object)this : default (T);
		}

		public void Call (string methodName, params object[] args) {
			calls.Add (methodName);
			if (methodName == "startActivity" && className.EndsWith (".currentActivity"))
				Runtime.Report ("activity started: " + Describe ((AndroidJavaObject)args [0]));
		}

		static string Describe (AndroidJavaObject intent) {
			if (intent.target != null) return "chooser \"" + intent.title + "\" for " + Describe (intent.target);
			return "intent action=" + intent.action + " type=" + intent.type
				+ string.Concat (intent.extras.Select (e => " extra " + e.Key + "=\"" + e.Value + "\""));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) { }

		/// <summary>A field's full name (class and field) for a string, an object of that name otherwise.</summary>
		public T GetStatic<T> (string fieldName) {
			string full = className + "." + fieldName;
			if (typeof (T) == typeof (string)) return (T)(object)full;
			return (T)(object)new AndroidJavaObject (full);
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			calls.Add (methodName);
			AndroidJavaObject result = new AndroidJavaObject (className);
			if (methodName == "createChooser") {
				result.target = (AndroidJavaObject)args [0];
				result.title = (string)args [1];
			}
			return (T)(object)result;
		}
	}
}
