using UnityEngine;

/// <summary>
/// The header over the menus, showing the player's coins.
/// </summary>
public class HeaderMenuListener : MonoBehaviour {

	public UILabel coinsLabel;

	// Use this for initialization
	void Start () {
		updateCoins ();
	}

	public void updateCoins()
	{
		coinsLabel.text = "" + GameConstants.getCoins ();
	}
}
