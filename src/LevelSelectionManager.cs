using UnityEngine;

/// <summary>
/// The map the player picked and the opponent chosen on it.
/// </summary>
public class LevelSelectionManager : MonoBehaviour {

	public static LevelSelectionManager instance;

	public int selectedMapNumber = 1;
	public string selectedOponentCountry;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Maps count from 1; each holds the next 8 teams of ControllerScript.getArrayOfTeams.
	/// </summary>
	public string[] teamsForContinent(int map)
	{
		string[] teams = new string[8];
		System.Array.Copy (ControllerScript.getArrayOfTeams (), (map - 1) * 8, teams, 0, 8);
		return teams;
	}
}
