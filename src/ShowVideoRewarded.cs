using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows a rewarded video and pays its reward once it was watched to the end.
/// </summary>
public class ShowVideoRewarded : MonoBehaviour {

	// Reward 0 is coins, the only reward this screen offers.
	const int coinsReward = 0, coinsPerVideo = 20;

	public void ShowAd(int reward){
		ShowOptions options = new ShowOptions();
		options.resultCallback = result => HandleShowResult(result, reward);
		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult(ShowResult result, int reward){
		if(result == ShowResult.Finished && reward == coinsReward){
			VariablesManager.ModifyCoins(coinsPerVideo);
			VariablesManager.AddVideoForCoins();
		}
	}
}
