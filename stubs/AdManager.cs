// Stand-in for the ad SDK's manager on the object tagged "UI". There is no ad network here.
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public void ChangeState ()
	{
		Debug.Log ("Ads: " + AdConstants.currentState);
	}

	/// <summary>
	/// With no ad network the video counts as watched to its end, so finished runs at once.
	/// </summary>
	public void ShowRewardVideo (System.Action finished)
	{
		finished ();
	}
}
