using UnityEngine;

/// <summary>
/// Shows reward videos through the AdManager beside it and pays for each one watched.
/// </summary>
public class MediationController : MonoBehaviour {

	public void ShowRewardVideoAd()
	{
		GetComponent<AdManager> ().ShowRewardVideo (rewardVideoWatched);
	}

	void rewardVideoWatched()
	{
		GameConstants.updateCoins (GameConstants.getCoins () + GameConstants.rewardVideoCoins);
		GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins ();
	}
}
