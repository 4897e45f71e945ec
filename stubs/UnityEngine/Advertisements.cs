// Stand-in for Unity Ads: there is no ad network here, so a show with a callback answers Failed,
// unless a test's own call has set the result.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static ShowResult? nextResult;

		/// <summary>The scripts run as on a phone, where Unity Ads is supported.</summary>
		public static bool isSupported { get { return true; } }

		/// <summary>No ad network to join: nothing to set up.</summary>
		public static void Initialize (string gameId, bool testMode) { }

		/// <summary>For tests: the next show plays an ad that ends with this result.</summary>
		public static void SetNextResult (ShowResult result) { nextResult = result; }

		public static void Show () { Show ("video", null); }

		public static void Show (string placementId, ShowOptions options) {
			ShowResult result = ShowResult.Failed;
			if (nextResult.HasValue) {
				result = nextResult.Value;
				nextResult = null;
				Runtime.Report ("ad shown: unity " + placementId);
			}
			if (options != null && options.resultCallback != null) options.resultCallback (result);
		}
	}
}

namespace UnityEngine.SceneManagement {
	/// <summary>Placeholder: the scripts name this namespace but load scenes through Application.</summary>
	public static class SceneManager { }
}

namespace UnityEngine.SocialPlatforms {
	/// <summary>Placeholder: the scripts name this namespace but use nothing in it.</summary>
	public interface ISocialPlatform { }
}
