/*
 * On click, saves this button's object name as the chosen opponent country and loads the match
 * scene.
 */
using UnityEngine;

public class CountrySelectionButtonListener : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}

	void OnClick(){
		LevelSelectionManager.instance.selectedOponentCountry = gameObject.name;

		 Debug.Log ("--->>>> " + LevelSelectionManager.instance.selectedOponentCountry);
		ControllerScript.LoadGamePlayScene ();
	}
}
