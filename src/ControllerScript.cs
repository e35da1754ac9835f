/*
 * Holds static state shared across menus and scenes, such as the chosen team numbers and names,
 * plus static helpers the menus call. The scene loaders reset Time.timeScale to 1, show the
 * loading prefab and start an asynchronous scene load. Settings and counters live in PlayerPrefs
 * and are saved right after each write. getTeamNameInt turns a team number into a three-letter
 * code and, for numbers 1 to 8, also sets GameConstants' enemy stats as a side effect.
 */
using UnityEngine;

public class ControllerScript : MonoBehaviour
{
	/// <summary>
	/// Team numbers in the scheme getTeamNameInt uses; the match-end menu passes team2 to it as the
	/// opponent.
	/// </summary>
	public static int team1;
	public static int team2;
	public static string myPlayerName=string.Empty;
	public static string team1Name;
	public static string tournamentPlaayingTeam=string.Empty;
	public static bool isTorunament;
	public static bool isGameEnd = false;
	public static int rateCount = 1;
	public static bool sprintEnabled = false;
	/// <summary>
	/// The ten codes follow the order of getTeamNameInt's cases 1 to 10, so index i holds the name
	/// for team number i + 1.
	/// </summary>
	public static string[] getArrayOfTopPlayingTeamss = new string[]{
					"BEL", "ESP", "GER", "POR", "AUS","ENG", "ITA", "FRA", "TUR", "HUN"};

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}




	public static void LoadGamePlayScene()
	{

		GameObject uiObject = GameObject.FindGameObjectWithTag ("UI");
		// The ad state is changed only when an object tagged "UI" exists, so the load still works
		// in scenes without one.
		if (uiObject != null) {
			AdConstants.currentState = AdConstants.States.OnPlaying;
			uiObject.GetComponent<AdManager> ().ChangeState ();
		}
		
		// timeScale is global, so a paused scale of 0 would otherwise carry into the loading menu
		// and the next scene.
		Time.timeScale = 1;
		Instantiate(Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("Football_Match");

	}

	public static void LoadMainMenuScene()
	{
		Time.timeScale = 1;
		Instantiate(Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("MainMenuScene");

	}

	public static void LoadVictoryMenuScene()
	{
		Time.timeScale = 1;

		Instantiate(Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("Victory Scene");

	}

	public static void displayTutorial()
	{
		// Team 2 set to 1 makes getTeamNameInt return "BEL" with its stats, unless team1 is also
		// 1.
		team2 = 1;
		GameConstants.mode = GameConstants.GameMode.TUTORIAL;
		LoadGamePlayScene ();
	}

	public static string[] getArrayOfTeams()
	{
		// Builds a new array on each call, so a caller may change it freely. It holds 24 codes, in
		// alphabetical order except NOR, which comes last.
		return new string[] {"ALB","AUS","BEL","CRO","CZE","ENG","ESP","FRA","GER",
			"HUN","IRL","ISL","ITA","POL","POR","ROU","RUS","SUI","SVK","SWE","TUR"
			,"UKR","WAL","NOR"};
	}

	public static string[] getArrayOfPlayerNames()
	{
		return new string[] {"Francious","Ali","Jack","Shang","George","Ahmed","Angelo","Bruce","Craig"};
	}


	public static bool isFacebookSharingEnabled()
	{
		// A missing key defaults to 1, so sharing stays on until it is turned off; any stored
		// value other than 1 means off.
		int flag= PlayerPrefs.GetInt ("FacebookSharing", 1);
		
		if (flag == 1) {
			return true;
		} else {
			return false;
		}
	}

	public static void toggleFacebookSharingOnOff(int flag)
	{
		PlayerPrefs.SetInt ("FacebookSharing", flag);
		PlayerPrefs.Save ();
	}

	public static bool isSoundOn()
	{
		// Sound likewise counts as on until a value other than 1 is stored.
		int flag = PlayerPrefs.GetInt ("soundEnabled", 1);
		if (flag == 1) {
			return true;
		} else {
			return false;
		}
	}

	public static void toggleSoundOnOff(bool shouldSoundEnabled)
	{
		// Besides saving the setting, this starts or stops the menu music at once.
		if (shouldSoundEnabled) {
			PlayerPrefs.SetInt ("soundEnabled", 1);
			SoundEffectManager.instance.playMenuBackgroundSound ();
		} else {
			PlayerPrefs.SetInt ("soundEnabled", 0);
			SoundEffectManager.instance.stopMenuBackgroundSound();
		}
		PlayerPrefs.Save ();
	}

	public static void userHasRatedApp()
	{
		PlayerPrefs.SetInt ("isAppRate", 1);
		PlayerPrefs.Save ();
	}

	public static bool hasUserRatedApp()
	{
		return PlayerPrefs.GetInt ("isAppRate", 0) == 1;
	}

	public static void submitScoreToLeaderBoard(int score, string leaderboard_key)
	{
	}

	public static void displayLeaderBoard(string leaderboard_key)
	{
	}

	public static int totalNumberOfMatchesPlayed()
	{
		return PlayerPrefs.GetInt ("MatchedPlayed", 0);
	}

	public static string getSocialSharingMessage()
	{
		return "wow";
	}


	public static int totalNumberOfMatchesWon()
	{
		return PlayerPrefs.GetInt ("MatchedWon", 0);
	}

	public static void recordAMatchWon()
	{
		// Reads, increments and writes back the count; with no saved value, the first win stores
		// 1.
		int previousValue = totalNumberOfMatchesWon ();
		previousValue++;

		PlayerPrefs.SetInt ("MatchedWon", previousValue);
		PlayerPrefs.Save ();
	}

	public static string getTeamNameInt(int TeamNumber)
	{
		// The player's own team number is swapped for 9, so it yields "TUR" without touching the
		// enemy stats: for example, with team1 = 3, getTeamNameInt(3) returns "TUR".
		if (TeamNumber == team1) {
			TeamNumber = 9;	
		}
		string str = string.Empty;
		switch (TeamNumber)
		{
		// Cases 1 to 8 also set all five enemy stats. As the number grows, defence, speed and
		// attack fall, kick never rises and quickness rises. Cases 9 to 24 set only the name and
		// leave the stats from the last call in place.
		case 1:
		{
			str = "BEL"; //hard
			GameConstants.ENEMY_DEFENCE_VALUE = 90;
			GameConstants.ENEMY_SPEED_VALUE = 90;
			GameConstants.ENEMY_ATTACK_VALUE = 90;
			GameConstants.ENEMY_QUICKNESS_VALUE = 40;
			GameConstants.ENEMY_KICK_VALUE = 100;
		}
			break;
		case 2:
		{
			str = "ESP"; //hard
			GameConstants.ENEMY_DEFENCE_VALUE = 80;
			GameConstants.ENEMY_SPEED_VALUE = 80;
			GameConstants.ENEMY_ATTACK_VALUE = 80;
			GameConstants.ENEMY_QUICKNESS_VALUE = 45;
			GameConstants.ENEMY_KICK_VALUE = 90;

		}
			break;
		case 3:
		{
			str = "GER"; //hard
			GameConstants.ENEMY_DEFENCE_VALUE = 75;
			GameConstants.ENEMY_SPEED_VALUE = 70;
			GameConstants.ENEMY_ATTACK_VALUE = 70;
			GameConstants.ENEMY_QUICKNESS_VALUE = 50;
			GameConstants.ENEMY_KICK_VALUE = 80;

		}
			break;
		case 4:
		{
			str = "POR"; //medium
			GameConstants.ENEMY_DEFENCE_VALUE = 65;
			GameConstants.ENEMY_SPEED_VALUE = 60;
			GameConstants.ENEMY_ATTACK_VALUE = 60;
			GameConstants.ENEMY_QUICKNESS_VALUE = 55;
			GameConstants.ENEMY_KICK_VALUE = 70;

		}
			break;
		case 5:
		{

			str = "AUS"; //medium
			GameConstants.ENEMY_DEFENCE_VALUE = 55;
			GameConstants.ENEMY_SPEED_VALUE = 50;
			GameConstants.ENEMY_ATTACK_VALUE = 50;
			GameConstants.ENEMY_QUICKNESS_VALUE = 60;
			GameConstants.ENEMY_KICK_VALUE = 60;
		}
			break;
		case 6:
		{
			str = "ENG"; //easy
			GameConstants.ENEMY_DEFENCE_VALUE = 45;
			GameConstants.ENEMY_SPEED_VALUE = 40;
			GameConstants.ENEMY_ATTACK_VALUE = 40;
			GameConstants.ENEMY_QUICKNESS_VALUE = 65;
			GameConstants.ENEMY_KICK_VALUE = 60;
		}
			break;
		case 7:
		{
			str = "ITA"; //easy
			GameConstants.ENEMY_DEFENCE_VALUE = 35;
			GameConstants.ENEMY_SPEED_VALUE = 30;
			GameConstants.ENEMY_ATTACK_VALUE = 30;
			GameConstants.ENEMY_QUICKNESS_VALUE = 70;
			GameConstants.ENEMY_KICK_VALUE = 55;
		}
			break;
		case 8:
		{
			str = "FRA"; //easy
			GameConstants.ENEMY_DEFENCE_VALUE = 25;
			GameConstants.ENEMY_SPEED_VALUE = 20;
			GameConstants.ENEMY_ATTACK_VALUE = 20;
			GameConstants.ENEMY_QUICKNESS_VALUE = 75;
			GameConstants.ENEMY_KICK_VALUE = 50;
		}
			break;

		case 9:
		str = "TUR";
			break;
		case 10:
		str = "HUN";
			break;
		case 11:
		str = "ALB";
			break;
		case 12:
		str = "CRO";
			break;
		case 13:
		str = "CZE";
			break;
		case 14:
		str = "IRL";
			break;
		case 15:
		str = "ISL";
			break;
		case 16:
		str = "POL";
			break;
		case 17:
		str = "NOR";
			break;
		case 18:
			str = "ROU";
			break;
		case 19:
			str = "RUS";
			break;
		case 20:
			str = "SUI";
			break;
		case 21:
			str = "SVK";
			break;
		case 22:
			str = "SWE";
			break;
		case 23:
			str = "UKR";
			break;
		case 24:
			str = "WAL";
			break;
		}
		// Numbers outside 1 to 24 return string.Empty.
		return str;
	}

	public static void setGamePlayTimeFactor(int factor)
	{
		PlayerPrefs.SetInt("GamePlayTimeCounter",factor);
		PlayerPrefs.Save();
	}

	public static int getGamePlayTimeFactor()
	{
		// Returns 3 when no factor has been saved.
		return PlayerPrefs.GetInt ("GamePlayTimeCounter", 3);
	}

	public static bool isEveryPlayOn()
	{
		// Counts as on when the key has never been set.
		int flag= PlayerPrefs.GetInt ("isEveryPlayOn", 1);

		if (flag == 1) {
			return true;
		} else {
			return false;
		}
	}

	public static void toggleisEveryPlayOnOff(int flag)
	{
		PlayerPrefs.SetInt ("isEveryPlayOn", flag);
		PlayerPrefs.Save (); 
	}

}
