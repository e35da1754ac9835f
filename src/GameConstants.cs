/*
 * Holds the current match's values in static fields and keeps the player's coins, mode unlocks,
 * outfit and tournament progress in PlayerPrefs. Every setter goes through save, which writes the
 * whole store to disk at once. The tournament loaders copy saved progress into static fields that
 * callers then read, so a loader has to run before its field is used. When nothing is saved, the
 * getters fall back to 0 coins, locked modes, outfit 1 and the name "Player".
 */
using UnityEngine;

/// <summary>
/// Game mode, enemy stats, coin prices and the player's saved coins, unlocks, outfit and progress.
/// </summary>
public class GameConstants
{
	/// <summary>
	/// clearAllValues puts mode back to QUICK_GAME, so QUICK_GAME is the value a menu sees after a
	/// match is left.
	/// </summary>
	public enum GameMode { QUICK_GAME, SUDDEN_DEATH, WORLDCUP, LEAGUE, TUTORIAL }

	public static GameMode mode;
	public static int winner;
	/// <summary>
	/// The insufficient-coins dialog reads this in its Start, so it has to be set before that
	/// dialog is opened.
	/// </summary>
	public static int neededCoins;

	public static int ENEMY_DEFENCE_VALUE;
	public static int ENEMY_SPEED_VALUE;
	public static int ENEMY_ATTACK_VALUE;
	public static int ENEMY_QUICKNESS_VALUE;
	public static int ENEMY_KICK_VALUE;

	/// <summary>
	/// Each paid mode has an entry fee, a prize for winning it and, for two of the modes, coins per
	/// match won; for example, sudden death costs 500, pays 1500 and gives 100 per win.
	/// </summary>
	public static int suddenDeathTournamentEntryFees = 500;
	public static int coinsToWinSuddenDeathTournament = 1500;
	public static int totalCoinEarnKOMatchWin = 100;
	public static int wcTournamentEntryFees = 1000;
	public static int coinsToWinCup = 3000;
	public static int totalCoinEarnWCMatchWin = 200;
	public static int leaguaeEntryFees = 1500;
	public static int coinsToWinLeaguae = 5000;
	public static int rewardVideoCoins = 100;

	public static int suddenDeathMatchNumber;
	public static int wcMatchNumber;
	public static int wcknockoutMatch;
	public static int leaguaeMatchNumber;

	/// <summary>
	/// Saving right after each set means one changed value rewrites the whole file, and nothing is
	/// lost if the program stops before the next save.
	/// </summary>
	static void save (string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
		PlayerPrefs.Save ();
	}

	public static int getCoins ()
	{
		return PlayerPrefs.GetInt ("coins", 0);
	}

	public static void updateCoins (int coins)
	{
		save ("coins", coins);
	}

	/// <summary>
	/// Returns an int, not a bool: 0 until a flag is saved, and the tests store 1 for unlocked.
	/// </summary>
	public static int isKO_Unlocked ()
	{
		return PlayerPrefs.GetInt ("KO_Unlocked", 0);
	}

	public static void koUnlock (int flag)
	{
		save ("KO_Unlocked", flag);
	}

	public static int isWC_Unlocked ()
	{
		return PlayerPrefs.GetInt ("WC_Unlocked", 0);
	}

	public static void wcUnlock (int flag)
	{
		save ("WC_Unlocked", flag);
	}

	public static int isLeaguae_Unlocked ()
	{
		return PlayerPrefs.GetInt ("Leaguae_Unlocked", 0);
	}

	public static void leaguaeUnlock (int flag)
	{
		save ("Leaguae_Unlocked", flag);
	}

	public static int getSelectedGloves ()
	{
		return PlayerPrefs.GetInt ("selectedGloves", 1);
	}

	public static void setSelectedGloves (int number)
	{
		save ("selectedGloves", number);
	}

	public static int getSelectedBody ()
	{
		return PlayerPrefs.GetInt ("selectedBody", 1);
	}

	public static void setSelectedBody (int number)
	{
		save ("selectedBody", number);
	}

	public static string getPlayerName ()
	{
		return PlayerPrefs.GetString ("playerName", "Player");
	}

	public static void LoadSuddenDeathTournament ()
	{
		// Sudden death and league progress start at 1 when nothing is saved, while the two World
		// Cup counters below start at 0.
		suddenDeathMatchNumber = PlayerPrefs.GetInt ("suddenDeathMatchNumber", 1);
	}

	public static void wcLoadtournamentStaticVariablesValue ()
	{
		wcMatchNumber = PlayerPrefs.GetInt ("wcMatchNumber", 0);
		wcknockoutMatch = PlayerPrefs.GetInt ("wcknockoutMatch", 0);
	}

	public static void LoadleaguaeStaticVariablesValue ()
	{
		leaguaeMatchNumber = PlayerPrefs.GetInt ("leaguaeMatchNumber", 1);
	}

	/// <summary>
	/// Puts the match values back to their start values once a match is left.
	/// </summary>
	public static void clearAllValues ()
	{
		// Only mode and winner are reset; enemy stats, neededCoins and the loaded match numbers
		// keep their values.
		mode = GameMode.QUICK_GAME;
		winner = 0;
	}
}
