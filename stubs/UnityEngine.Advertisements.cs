// Stand-in for the Unity Ads package, an ad service: this machine reaches no ad network, so no ad is ready
// unless a test's own call sets nextResult, the result that the next ad reports.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {

		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {

		public static ShowResult? nextResult;

		public static bool IsReady (string placementId)
		{
			return nextResult != null;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			ShowResult result = nextResult.Value;
			nextResult = null;
			options.resultCallback (result);
		}
	}
}
