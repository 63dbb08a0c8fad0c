// Stand-in for Unity's ad service (UnityEngine.Advertisements). No ad is shown here: the video plays to
// its end, so the result is always Finished.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {

		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {

		public static void Show(string placementId, ShowOptions showOptions){
			Console.WriteLine("Advertisement: " + placementId);
			showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
