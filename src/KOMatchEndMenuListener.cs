/*
 * Fills the knockout match-end screen with the player's name, the opponent's code and flag, and
 * the result, and offers restart or quit.
 */
using UnityEngine;
using UnityEngine.UI;

public class KOMatchEndMenuListener : MonoBehaviour {


	public UILabel ownTeamLabel;
	public UILabel otherTeamLabel;
	public UISprite ownTeamSprite;
	public UISprite otherTeamSprite;
	public UILabel results;

	// Use this for initialization
	void Start () {	
		print ("Winner is: " + GameConstants.winner);
		ownTeamLabel.text = GameConstants.getPlayerName ();
		// getTeamNameInt also sets the enemy stats for opponents 1 to 8; it is called again below
		// for the sprite.
		otherTeamLabel.text = ControllerScript.getTeamNameInt (ControllerScript.team2);
		// Using the code as the UILocalize key and then reloading the current language lets the
		// label show that key's localized text.
		otherTeamLabel.GetComponent<UILocalize>().key = otherTeamLabel.text;
		Localization.LoadAndSelect(Localization.language);

		ownTeamSprite.spriteName = ControllerScript.team1Name;
		otherTeamSprite.spriteName = ControllerScript.getTeamNameInt(ControllerScript.team2);

		// The key is built from the lower-cased result: for example, "Won" gives "result: won".
		results.text = "result: "+ LevelManager.instance.matchResults.ToLower ();
		results.GetComponent<UILocalize>().key = results.text;
		Localization.LoadAndSelect(Localization.language);
	}

	public void restartButtonClicked()
	{
		Time.timeScale = 1;
		ControllerScript.LoadGamePlayScene ();
	}
	
	public void tellFriendButtonClicked()
	{

	}
	
	public void QuitMatchButtonClicked()
	{
		Time.timeScale = 1;

		// Only these three modes open a follow-up menu; the stored values are cleared after it is
		// created.
		if (GameConstants.mode == GameConstants.GameMode.QUICK_GAME) {
			Instantiate(Resources.Load ("SubMenus/QuickMatchEndMenuManager"));
		} else if(GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			Instantiate(Resources.Load ("SubMenus/KOMatchEndMenuManager"));
		} else if(GameConstants.mode == GameConstants.GameMode.WORLDCUP) {
			Instantiate(Resources.Load ("SubMenus/WCMatchEndMenuManager"));
		}

		GameConstants.clearAllValues ();

		Destroy (transform.root.gameObject);  
	}
}
