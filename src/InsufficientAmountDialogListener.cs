using UnityEngine;

/// <summary>
/// Tells the player how many coins a mode's fee still needs.
/// </summary>
public class InsufficientAmountDialogListener : MonoBehaviour {

	public static string descriptionText;

	public UILabel descriptionLabel;
	public UILabel neededCoinsLabel;

	// Use this for initialization
	void Start () {
		descriptionLabel.text = descriptionText;
		neededCoinsLabel.text = "" + GameConstants.neededCoins;
	}

	public void okButtonClicked()
	{
		Destroy (transform.root.gameObject);
	}
}
