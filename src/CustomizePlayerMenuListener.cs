/*
 * Lets the player cycle through a team logo and the glove and body textures, each wrapping around
 * at the ends. A logo change writes the team code straight into ControllerScript.team1Name. The
 * glove and body numbers are read from GameConstants at start and written back only in
 * backButtonClicked. Textures are applied by swapping mainTexture on the assigned materials.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomizePlayerMenuListener : MonoBehaviour {

	private int selectedGlovesNumber = 1;
	private int selectedBodyNumber = 1;

	private int indexOfTeam1;
	private string[] arrayOfTeamLogo;

	public Material glovesMaterial;
	public Material bodyMaterial;
	public UISprite teamLogoSprite;

	private int totalNumberOfGlovesTexture = 5;
	private int totalNumberOfBodyTexture = 5;


	// Use this for initialization
	void Start () {

		selectedGlovesNumber = GameConstants.getSelectedGloves ();
		selectedBodyNumber = GameConstants.getSelectedBody ();

		arrayOfTeamLogo = ControllerScript.getArrayOfTeams ();

		SoundEffectManager.instance.playMenuBackgroundSound();

		// Team 1 is used when none has been chosen yet, since 0 is the int default.
		if (ControllerScript.team1 == 0) {
			ControllerScript.team1 = 1;
		}
	}

	public void downArrowClicked(){

		// indexOfTeam1 starts at 0 and is not set from team1Name. From the last index, 23, a down
		// click gives 24, which wraps to 0 ("ALB"); an up click from 0 wraps to 23.
		if ((indexOfTeam1 += 1) >= arrayOfTeamLogo.Length) {

			//  Display Again First Logo - > Array Index 0
			indexOfTeam1 = 0;

		}

		ControllerScript.team1Name = arrayOfTeamLogo [indexOfTeam1];
		teamLogoSprite.spriteName = ControllerScript.team1Name;
	}

	public void upArrowClicked(){


		if ((indexOfTeam1 -= 1) < 0) {

			//  Display Again Last Logo - > Array Index (Count-1)
			indexOfTeam1 = arrayOfTeamLogo.Length-1;
		}

		ControllerScript.team1Name = arrayOfTeamLogo [indexOfTeam1];
		teamLogoSprite.spriteName = ControllerScript.team1Name;
	}

	public void nextGlovesArrowClicked(){

		// Numbers run from 1 to 5: from 5, a next click gives 6 and wraps to 1, loading
		// "Textures/Gloves/gloves_1". A back click from 1 wraps to 5. Body textures follow the
		// same rule.
		if ((selectedGlovesNumber += 1) > totalNumberOfGlovesTexture) {

			selectedGlovesNumber = 1;
		}

		glovesMaterial.mainTexture = Resources.Load ("Textures/Gloves/gloves_" + selectedGlovesNumber) as Texture2D;
	}

	public void backGlovesArrowClicked(){

		if ((selectedGlovesNumber -= 1) < 1) {

			selectedGlovesNumber = totalNumberOfGlovesTexture;
		}

		glovesMaterial.mainTexture = Resources.Load ("Textures/Gloves/gloves_" + selectedGlovesNumber) as Texture2D;

	}

	public void nextBodyArrowClicked(){

		if ((selectedBodyNumber += 1) > totalNumberOfBodyTexture)  {
			selectedBodyNumber = 1;				
		}

		bodyMaterial.mainTexture = Resources.Load ("Textures/Body/Body_" + selectedBodyNumber) as Texture2D;

	}

	public void backBodyArrowClicked(){


		if ((selectedBodyNumber -= 1) < 1) {

			selectedBodyNumber = totalNumberOfBodyTexture;
		}
		bodyMaterial.mainTexture = Resources.Load ("Textures/Body/Body_" + selectedBodyNumber) as Texture2D;

	}

	public void backButtonClicked()
	{

		// Only this path saves the chosen body and gloves numbers through GameConstants.
		GameConstants.setSelectedBody (selectedBodyNumber);
		GameConstants.setSelectedGloves (selectedGlovesNumber);
		Instantiate(Resources.Load ("Menus/TeamSelectMenu"));

		Destroy (transform.root.gameObject);
	}

	public void customizePlayerButtonClicked()
	{
		Instantiate(Resources.Load ("Menus/MainMenu"));
		Destroy (transform.root.gameObject);
	}

	public void nextButtonClicked()
	{
		if (GameConstants.mode == GameConstants.GameMode.QUICK_GAME) {
			Instantiate (Resources.Load ("Menus/VersusMenu"));
		} else if(GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			Instantiate (Resources.Load ("Menus/SuddenDeathTournament"));
		}
		Destroy (transform.root.gameObject);
	}
}
