// Stand-in for Unity's Social API, the games service: nobody signs in here, and achievements are printed
// and kept instead of being sent.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Social {

		// Signed out; a test may sign the user in.
		public static LocalUser localUser = new LocalUser();
		public static Dictionary<string, double> progress = new Dictionary<string, double>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback){
			Console.WriteLine("ReportProgress: " + achievementID + " " + progress);
			Social.progress[achievementID] = progress;
			callback?.Invoke(true);
		}
	}

	public class LocalUser {

		public bool authenticated;
	}
}
