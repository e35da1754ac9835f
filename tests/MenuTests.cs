/*
 * Drives the menu scripts through the same Program.Open and Program.Click calls as the console
 * host, then checks widget values, saved PlayerPrefs and which clones are live. Widgets are found
 * by the field name that AddScript gives each child, and the newest object of that name wins. All
 * the state is static (live objects, PlayerPrefs, GameConstants, ControllerScript fields), so the
 * constructor resets it before each test and the assembly attribute turns off parallel runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each menu driven as the example drives it: the scene's standing objects, prefabs loaded with
/// their scripts and widgets, clicks sent. Each test starts from empty PlayerPrefs.
/// </summary>
public class MenuTests
{
	public MenuTests ()
	{
		// DeleteAll goes through the lazy getter, so a PlayerPrefs.txt left by an earlier run is
		// read and then cleared, and none of its keys reach the test.
		PlayerPrefs.DeleteAll ();
		GameObject.live.Clear ();
		GameConstants.clearAllValues ();
		ControllerScript.team1 = 0;
		Application.loadingLevel = null;
		// The scene is built after the reset, because the header's Start reads the coins at that
		// point.
		Program.BuildScene ();
	}

	/// <summary>
	/// Returns the newest live object with this name, or null; the helpers below throw if the name
	/// is not live.
	/// </summary>
	static GameObject Live (string name)
	{
		return GameObject.live.LastOrDefault (gameObject => gameObject.name == name);
	}

	static T Widget<T> (string name) where T : class
	{
		return Live (name).GetComponent<T> ();
	}

	static string Text (string name)
	{
		return Widget<UILabel> (name).text;
	}

	static bool IsLive (string name)
	{
		return Live (name) != null;
	}

	[Fact]
	public void CareerMenuShowsEachModesOwnProgressAndOnlyUnlockedWidgets ()
	{
		// Each mode's progress is set to a different value, so one mode's widgets can't pass by
		// showing another mode's count. Only the World Cup is unlocked, which is why only its
		// progress widget is expected to be on.
		PlayerPrefs.SetInt ("suddenDeathMatchNumber", 3);
		PlayerPrefs.SetInt ("wcMatchNumber", 3);
		PlayerPrefs.SetInt ("wcknockoutMatch", 1);
		PlayerPrefs.SetInt ("leaguaeMatchNumber", 4);
		PlayerPrefs.SetInt ("WC_Unlocked", 1);

		Program.Open ("Menus/CareerMenu");

		Assert.Equal (0.25f, Widget<UISlider> ("KOMatchProgress").value);
		Assert.Equal ("2/8", Text ("totalKOteamsLabel"));
		Assert.Equal (0.8f, Widget<UISlider> ("wcMatchprogress").value);
		Assert.Equal ("4/5", Text ("wcTotalMatchesPlayedLabel"));
		Assert.Equal (3f / 9, Widget<UISlider> ("wcLeaguaeProgress").value);
		Assert.Equal ("3/9", Text ("leaguaeTotalMatchesPlayedLabel"));
		Assert.False (Live ("KoProgressWidget").activeSelf);
		Assert.True (Live ("WcProgressWidget").activeSelf);
		Assert.False (Live ("LeaguaeProgressWidget").activeSelf);
	}

	[Theory]
	[InlineData ("KnockOutButtonClicked", 500, "1500", "100", "KO_Unlocked", "SuddenDeathTournament(Clone)", GameConstants.GameMode.SUDDEN_DEATH)]
	[InlineData ("ChampionShipButtonClicked", 1000, "3000", "200", "WC_Unlocked", "wcGroupStage(Clone)", GameConstants.GameMode.WORLDCUP)]
	[InlineData ("LeaguaeButtonClicked", 1500, "5000", "", "Leaguae_Unlocked", "LeaguaeLevelsMenu(Clone)", GameConstants.GameMode.LEAGUE)]
	public void ConfirmingTheFeeWithEnoughCoinsPaysUnlocksAndOpensTheModeThenNoFeeIsAsked (string button, int fee, string prize, string reward, string unlockKey, string modeMenu, GameConstants.GameMode mode)
	{
		// Giving the fee plus 50 leaves exactly 50 after paying; for example, a fee of 500 starts
		// from 550.
		GameConstants.updateCoins (fee + 50);
		Program.Open ("Menus/CareerMenu");
		Program.Click (button);

		// The fee dialog is expected to show the fee as its description; the league case expects
		// an empty reward.
		Assert.Equal ("" + fee, Text ("descriptionLabel"));
		Assert.Equal (prize, Text ("winningPrizeLabel"));
		Assert.Equal (reward, Text ("rewardLabel"));
		Assert.True (Live ("closeButton").activeSelf);

		Program.Click ("confirmButtonClicked");

		Assert.Equal (50, GameConstants.getCoins ());
		Assert.Equal ("50", Text ("coinsLabel"));
		Assert.Equal (1, PlayerPrefs.GetInt (unlockKey, 0));
		Assert.Equal (mode, GameConstants.mode);
		Assert.True (IsLive (modeMenu));
		Assert.False (IsLive ("CareerMenu(Clone)"));
		Assert.False (IsLive ("EntryFeeDialog(Clone)"));

		// Now unlocked, the mode opens straight away.
		Object.Destroy (Live (modeMenu));
		Program.Open ("Menus/CareerMenu");
		Program.Click (button);
		Assert.True (IsLive (modeMenu));
		Assert.False (IsLive ("EntryFeeDialog(Clone)"));
		Assert.Equal (50, GameConstants.getCoins ());
	}

	[Theory]
	[InlineData ("KnockOutButtonClicked", 500)]
	[InlineData ("ChampionShipButtonClicked", 1000)]
	[InlineData ("LeaguaeButtonClicked", 1500)]
	public void ShortOfCoinsShowsWhatIsNeededAndStopsWaiting (string button, int fee)
	{
		// Starting 180 short makes the needed amount 180 whatever the fee is.
		GameConstants.updateCoins (fee - 180);
		Program.Open ("Menus/CareerMenu");
		Program.Click (button);
		Program.Click ("confirmButtonClicked");

		Assert.Equal ("Insufficient Coins", Text ("descriptionLabel"));
		Assert.Equal ("180", Text ("neededCoinsLabel"));
		Assert.Equal (fee - 180, GameConstants.getCoins ());
		Assert.True (IsLive ("CareerMenu(Clone)"));

		// Ending at exactly the fee proves only one charge happened. A handler left waiting from
		// the short attempt would have charged a second time.
		GameConstants.updateCoins (fee * 2);
		Program.Click (button);
		Program.Click ("confirmButtonClicked");
		Assert.Equal (fee, GameConstants.getCoins ());
	}

	[Fact]
	public void ClosingTheFeeDialogDropsTheOfferSoALaterConfirmChargesOnce ()
	{
		GameConstants.updateCoins (1000);
		Program.Open ("Menus/CareerMenu");
		Program.Click ("KnockOutButtonClicked");
		// The dialog is closed without confirming, so the offer should be dropped and no coins
		// taken.
		Program.Click ("closeButtonClicked");

		Assert.Equal (1000, GameConstants.getCoins ());
		Program.Click ("KnockOutButtonClicked");
		Program.Click ("confirmButtonClicked");
		// 1000 minus the 500 fee is 500: the dropped offer did not charge again on this confirm.
		Assert.Equal (500, GameConstants.getCoins ());
	}

	[Fact]
	public void CareerMenuBackOpensTheMainMenu ()
	{
		Program.Open ("Menus/CareerMenu");
		Program.Click ("BackButtonClicked");

		Assert.True (IsLive ("MainMenu(Clone)"));
		Assert.False (IsLive ("CareerMenu(Clone)"));
	}

	[Fact]
	public void CountryMenuShowsTheMapsTeamsAndAFlagStartsTheMatch ()
	{
		// Map 2 holds teams 8 to 15 of the team array, since teamsForContinent starts at (2 - 1) *
		// 8.
		LevelSelectionManager.instance.selectedMapNumber = 2;
		GameObject menu = Program.Open ("Menus/CountrySelectionMenu");
		Transform buttons = menu.GetComponent<CountrySelectionMenuListener> ().countryButtonsParent.transform;
		// Only live flags are kept; the assertion below expects the eight of the twelve that
		// remain to carry the map's team codes.
		GameObject[] flags = Enumerable.Range (0, 12).Select (i => buttons.GetChild (i).gameObject).Where (GameObject.live.Contains).ToArray ();

		Assert.Equal (ControllerScript.getArrayOfTeams ().Skip (8).Take (8), flags.Select (flag => flag.name));
		Assert.Equal ("POL", flags [5].GetComponent<UISprite> ().spriteName);
		Assert.Equal ("POL", flags [5].GetComponent<UIButton> ().pressedSprite);

		// The flags are named after their team codes, so the click goes to the object named "POL".
		Program.Click ("OnClick", "POL");

		Assert.Equal ("POL", LevelSelectionManager.instance.selectedOponentCountry);
		Assert.True (IsLive ("LoadingMenu(Clone)"));
		Assert.Equal ("Football_Match", Application.loadingLevel);

		Program.Click ("backButtonClicked");
		Assert.True (IsLive ("MapSelectionMenu(Clone)"));
		Assert.False (IsLive ("CountrySelectionMenu(Clone)"));
	}

	[Fact]
	public void CustomizeArrowsWrapAndBackSavesTheChoice ()
	{
		// Gloves start at the default of 1, so going back wraps to 5 and going forward from there
		// wraps to 1; the body starts at 5, so next wraps to 1 and two backs give 4.
		GameConstants.setSelectedBody (5);
		GameObject menu = Program.Open ("Menus/CustomizePlayerMenu");
		CustomizePlayerMenuListener listener = menu.GetComponent<CustomizePlayerMenuListener> ();

		Assert.Equal (1, ControllerScript.team1);
		Program.Click ("backGlovesArrowClicked");
		Assert.Equal ("gloves_5", listener.glovesMaterial.mainTexture.name);
		Program.Click ("nextGlovesArrowClicked");
		Assert.Equal ("gloves_1", listener.glovesMaterial.mainTexture.name);
		Program.Click ("nextBodyArrowClicked");
		Assert.Equal ("Body_1", listener.bodyMaterial.mainTexture.name);
		Program.Click ("backBodyArrowClicked");
		Program.Click ("backBodyArrowClicked");
		Assert.Equal ("Body_4", listener.bodyMaterial.mainTexture.name);
		Program.Click ("upArrowClicked");
		Assert.Equal ("NOR", Widget<UISprite> ("teamLogoSprite").spriteName);
		Program.Click ("downArrowClicked");
		Assert.Equal ("ALB", ControllerScript.team1Name);
		Assert.Equal ("ALB", Widget<UISprite> ("teamLogoSprite").spriteName);

		// The expected saved values are the last ones shown, gloves 1 and body 4.
		Program.Click ("backButtonClicked");
		Assert.Equal (1, GameConstants.getSelectedGloves ());
		Assert.Equal (4, GameConstants.getSelectedBody ());
		Assert.True (IsLive ("TeamSelectMenu(Clone)"));
	}

	[Theory]
	[InlineData (GameConstants.GameMode.QUICK_GAME, "nextButtonClicked", "VersusMenu(Clone)")]
	[InlineData (GameConstants.GameMode.SUDDEN_DEATH, "nextButtonClicked", "SuddenDeathTournament(Clone)")]
	[InlineData (GameConstants.GameMode.QUICK_GAME, "customizePlayerButtonClicked", "MainMenu(Clone)")]
	public void CustomizeNextOpensTheModesMenuAndTheOtherButtonTheMainMenu (GameConstants.GameMode mode, string button, string opened)
	{
		// The mode is set before Open, because the next button's target depends on it.
		GameConstants.mode = mode;
		Program.Open ("Menus/CustomizePlayerMenu");
		Program.Click (button);

		Assert.True (IsLive (opened));
		Assert.False (IsLive ("CustomizePlayerMenu(Clone)"));
	}

	[Fact]
	public void RewardVideoPaysCoinsToTheHeaderAndBackOpensTheMainMenu ()
	{
		// Each watched video pays rewardVideoCoins (100), so two videos from 0 coins give 200, and
		// the header label has to follow.
		Program.Open ("Menus/EarnCoinsMenu");
		Program.Click ("ShowRewardVideo");
		Program.Click ("ShowRewardVideo");

		Assert.Equal (200, GameConstants.getCoins ());
		Assert.Equal ("200", Text ("coinsLabel"));

		Program.Click ("backButtonClicked");
		Assert.True (IsLive ("MainMenu(Clone)"));
		Assert.Equal (MenuManager.MenuState.MAIN_MENU, MenuManager.state);
	}

	[Fact]
	public void KOMatchEndShowsBothTeamsAndTheResultAndRestartLoadsTheMatch ()
	{
		ControllerScript.team1Name = "ESP";
		ControllerScript.team2 = 3;
		LevelManager.instance.matchResults = "WIN";
		Program.Open ("SubMenus/KOMatchEndMenu");

		Assert.Equal ("Player", Text ("ownTeamLabel"));
		Assert.Equal ("ESP", Widget<UISprite> ("ownTeamSprite").spriteName);
		Assert.Equal ("GER", Text ("otherTeamLabel"));
		Assert.Equal ("GER", Widget<UILocalize> ("otherTeamLabel").key);
		Assert.Equal ("GER", Widget<UISprite> ("otherTeamSprite").spriteName);
		Assert.Equal ("result: win", Text ("results"));

		// timeScale starts at 0, so the check that it is 1 only passes if restart resets it.
		Time.timeScale = 0;
		Program.Click ("restartButtonClicked");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("Football_Match", Application.loadingLevel);
	}

	[Theory]
	[InlineData (GameConstants.GameMode.QUICK_GAME, "QuickMatchEndMenuManager(Clone)")]
	[InlineData (GameConstants.GameMode.SUDDEN_DEATH, "KOMatchEndMenuManager(Clone)")]
	[InlineData (GameConstants.GameMode.WORLDCUP, "WCMatchEndMenuManager(Clone)")]
	public void KOMatchEndQuitOpensTheModesEndMenuAndClearsTheMode (GameConstants.GameMode mode, string endMenu)
	{
		GameConstants.mode = mode;
		// winner is set to 1 so the check that it is cleared means something.
		GameConstants.winner = 1;
		Program.Open ("SubMenus/KOMatchEndMenu");
		Program.Click ("QuitMatchButtonClicked");

		Assert.True (IsLive (endMenu));
		Assert.False (IsLive ("KOMatchEndMenu(Clone)"));
		Assert.Equal (GameConstants.GameMode.QUICK_GAME, GameConstants.mode);
		Assert.Equal (0, GameConstants.winner);
	}

	[Fact]
	public void SceneLoadsResetTimeAndTheTutorialPlaysTeamOne ()
	{
		Time.timeScale = 0;
		ControllerScript.LoadMainMenuScene ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("MainMenuScene", Application.loadingLevel);
		ControllerScript.LoadVictoryMenuScene ();
		Assert.Equal ("Victory Scene", Application.loadingLevel);

		// Clearing live means the LoadingMenu clone found below can only come from
		// displayTutorial.
		GameObject.live.Clear ();
		ControllerScript.displayTutorial ();
		Assert.Equal (1, ControllerScript.team2);
		Assert.Equal (GameConstants.GameMode.TUTORIAL, GameConstants.mode);
		Assert.Equal ("Football_Match", Application.loadingLevel);
		Assert.True (IsLive ("LoadingMenu(Clone)"));
	}

	[Fact]
	public void TeamNumbersMapToCodesAndSetEnemyStats ()
	{
		// getTeamNameInt is expected to set the enemy stats as a side effect; numbers outside 1 to
		// 24, such as 0 and 25, give an empty code.
		ControllerScript.team1 = 3;

		Assert.Equal ("TUR", ControllerScript.getTeamNameInt (3));
		Assert.Equal ("BEL", ControllerScript.getTeamNameInt (1));
		Assert.Equal (90, GameConstants.ENEMY_DEFENCE_VALUE);
		Assert.Equal ("FRA", ControllerScript.getTeamNameInt (8));
		Assert.Equal (50, GameConstants.ENEMY_KICK_VALUE);
		Assert.Equal ("WAL", ControllerScript.getTeamNameInt (24));
		Assert.Equal (50, GameConstants.ENEMY_KICK_VALUE);
		Assert.Equal ("", ControllerScript.getTeamNameInt (0));
		Assert.Equal ("", ControllerScript.getTeamNameInt (25));
	}

	[Fact]
	public void SoundSettingStopsAndStartsTheMenuMusic ()
	{
		// The music source is reached through the instance that Awake set while BuildScene ran.
		AudioSource music = SoundEffectManager.instance.menuBackgroundSound;
		SoundEffectManager.instance.playMenuBackgroundSound ();
		Assert.True (music.isPlaying);

		// Turning the sound off is expected to stop the music, play to do nothing while the sound
		// is off, and turning it on to restart it.
		ControllerScript.toggleSoundOnOff (false);
		Assert.False (music.isPlaying);
		SoundEffectManager.instance.playMenuBackgroundSound ();
		Assert.False (music.isPlaying);
		Assert.False (ControllerScript.isSoundOn ());

		ControllerScript.toggleSoundOnOff (true);
		Assert.True (music.isPlaying);
	}

	[Fact]
	public void SettingsAndCountsAreSavedWithTheirDefaults ()
	{
		// These are the values returned from empty PlayerPrefs; the calls below change each one
		// and check that it was saved.
		Assert.True (ControllerScript.isFacebookSharingEnabled ());
		Assert.True (ControllerScript.isEveryPlayOn ());
		Assert.Equal (3, ControllerScript.getGamePlayTimeFactor ());
		Assert.False (ControllerScript.hasUserRatedApp ());
		Assert.Equal (0, ControllerScript.totalNumberOfMatchesWon ());

		ControllerScript.toggleFacebookSharingOnOff (0);
		ControllerScript.toggleisEveryPlayOnOff (0);
		ControllerScript.setGamePlayTimeFactor (5);
		ControllerScript.userHasRatedApp ();
		ControllerScript.recordAMatchWon ();
		ControllerScript.recordAMatchWon ();

		Assert.False (ControllerScript.isFacebookSharingEnabled ());
		Assert.False (ControllerScript.isEveryPlayOn ());
		Assert.Equal (5, ControllerScript.getGamePlayTimeFactor ());
		Assert.True (ControllerScript.hasUserRatedApp ());
		Assert.Equal (2, ControllerScript.totalNumberOfMatchesWon ());
	}
}
