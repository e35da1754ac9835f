using UnityEngine;
using UnityEngine.UI;

public class EarnCoinsMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void ShowRewardVideo()
	{
		// Needs an object tagged UI with a MediationController.
		GameObject.FindGameObjectWithTag ("UI").GetComponent<MediationController> ().ShowRewardVideoAd ();
	}

	public void backButtonClicked()
	{
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		Instantiate(Resources.Load ("Menus/MainMenu"));
		Destroy (transform.root.gameObject);

	}
}
