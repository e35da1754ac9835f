/*
 * Fills the flag buttons under countryButtonsParent with the opponent codes that
 * LevelSelectionManager gives for the selected map. Each code becomes the sprite, the button's
 * normal, hover and pressed sprites, and the object name that CountrySelectionButtonListener later
 * reads. Buttons beyond the end of the list are destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountrySelectionMenuListener : MonoBehaviour {

	public GameObject countryButtonsParent;

	// Use this for initialization
	void Start () {

		string[] oponentCountriesNames = LevelSelectionManager.instance.teamsForContinent (LevelSelectionManager.instance.selectedMapNumber);

		for (int i = 0; i < countryButtonsParent.transform.childCount; i++) {
		
			if (i < oponentCountriesNames.Length) {

				Debug.Log (oponentCountriesNames [i]);

				countryButtonsParent.transform.GetChild (i).gameObject.GetComponent<UISprite> ().spriteName = oponentCountriesNames [i];

				countryButtonsParent.transform.GetChild (i).gameObject.GetComponent<UIButton> ().normalSprite = oponentCountriesNames [i];
				countryButtonsParent.transform.GetChild (i).gameObject.GetComponent<UIButton> ().hoverSprite = oponentCountriesNames [i];
			
				countryButtonsParent.transform.GetChild (i).gameObject.GetComponent<UIButton> ().pressedSprite = oponentCountriesNames [i];

				countryButtonsParent.transform.GetChild (i).gameObject.name = oponentCountriesNames [i];
			} else {

				// Destroy is deferred to the end of the frame, so childCount and the GetChild
				// indices stay the same for the rest of this loop.
				Destroy (countryButtonsParent.transform.GetChild (i).gameObject);
			
			}
		
		}
	}

	public void backButtonClicked()
	{
		Instantiate(Resources.Load ("Menus/MapSelectionMenu"));
		Destroy (transform.root.gameObject);
	}


	public void countryFlagButtonClicked(GameObject countryFlag)
	{

	}
}
