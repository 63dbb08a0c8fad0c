using UnityEngine;

/// <summary>
/// The games service's side of the game; this screen only unlocks achievements through it.
/// </summary>
public class GooglePlayGamesController : MonoBehaviour {

	public static void UnlockAchievement(string id){
		// 100 percent is complete, which unlocks it.
		Social.ReportProgress(id, 100.0, null);
	}
}
