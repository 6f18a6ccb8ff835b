// Stand-ins for the Unity Ads and Vungle services: no ad is fetched or shown.
using UnityEngine;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public System.Action<ShowResult> resultCallback;
	}

	// Ready and watched to the end unless a test sets otherwise.
	public static class Advertisement {
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady (string placementId) => ready;

		public static void Show (string placementId, ShowOptions options) => options.resultCallback (result);
	}
}

public static class Vungle {
	public static bool isAdvertAvailable () => true;
	public static void playAd (bool incentivized, string user, int orientation) => Debug.Log ("Vungle ad played");
}
