using UnityEngine;

/// <summary>
/// Entry fee dialog: shows a mode's fee, prize and reward, and tells the waiting menu when the
/// player confirms.
/// </summary>
public class MatchFeeDialogListener : MonoBehaviour {

	public static event System.Action AlertDialogConfirmButtonClicked;

	public static string descriptionText;
	public static string winningPrizeValue;
	public static string rewardValue;
	public static bool enableCloseButton;

	public UILabel descriptionLabel;
	public UILabel winningPrizeLabel;
	public UILabel rewardLabel;
	public GameObject closeButton;

	// Use this for initialization
	void Start () {
		descriptionLabel.text = descriptionText;
		winningPrizeLabel.text = winningPrizeValue;
		rewardLabel.text = rewardValue;
		closeButton.SetActive (enableCloseButton);
	}

	public void confirmButtonClicked()
	{
		Destroy (transform.root.gameObject);
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked ();
		}
	}

	/// <summary>
	/// Drops the waiting handlers, so the offer is gone and a later confirm never charges twice.
	/// </summary>
	public void closeButtonClicked()
	{
		AlertDialogConfirmButtonClicked = null;
		Destroy (transform.root.gameObject);
	}
}
