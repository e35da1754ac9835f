/*
 * Drives the career screen. On start it reads saved progress for the knockout, cup and league
 * tournaments into three sliders and labels. It shows each progress widget only when that
 * tournament's unlock flag is 1. Each tournament button either switches GameConstants and
 * GameModeManager to that mode and replaces this menu's root with the tournament menu prefab, or,
 * when locked, subscribes an unlock handler to MatchFeeDialogListener's static confirm event,
 * fills the dialog's static text fields and opens the entry-fee dialog. The handler charges the
 * fee and enters the tournament, or opens the insufficient-coins dialog, and unsubscribes itself
 * either way.
 */
using UnityEngine;
using UnityEngine.UI;

public class CareerMenuListener : MonoBehaviour {

	public UISlider KOMatchProgress;
	public UISlider wcMatchprogress;
	/// <summary>
	/// Despite its name, this slider is the one filled with league progress in Start.
	/// </summary>
	public UISlider wcLeaguaeProgress;
	public UILabel totalKOteamsLabel;
	public UILabel wcTotalMatchesPlayedLabel;
	public UILabel leaguaeTotalMatchesPlayedLabel;

	/// <summary>
	/// Parent objects that Start turns on only for unlocked tournaments.
	/// </summary>
	public GameObject KoProgressWidget;
	public GameObject WcProgressWidget;
	public GameObject LeaguaeProgressWidget;

	// Use this for initialization
	void Start () {

		MenuManager.state = MenuManager.MenuState.CAREER_MENU;

		GameConstants.LoadSuddenDeathTournament ();
		// One less than suddenDeathMatchNumber is shown as the number of matches done. The value
		// is a float so the division by 8 is not integer division: for example, 3 gives 2, a
		// slider value of 0.25 and the label "2/8".
		float suddenDeathProgressValue = GameConstants.suddenDeathMatchNumber - 1;
		
		KOMatchProgress.value = suddenDeathProgressValue / 8;
		totalKOteamsLabel.text = "" + (GameConstants.suddenDeathMatchNumber - 1) + "/8";


		GameConstants.wcLoadtournamentStaticVariablesValue ();
		// Cup progress adds group matches and knockout matches: for example, 3 and 1 give 4, a
		// slider value of 0.8 and the label "4/5". The "f0" format prints the float without
		// decimals.
		float wc = GameConstants.wcMatchNumber + GameConstants.wcknockoutMatch;

		wcMatchprogress.value = wc / 5;
		wcTotalMatchesPlayedLabel.text = wc.ToString ("f0") + "/5";

     
		GameConstants.LoadleaguaeStaticVariablesValue ();
		// League progress follows the knockout pattern over 9 matches: leaguaeMatchNumber 4 gives
		// 3, a slider value of about 0.33 and the label "3/9".
		float leaguae = GameConstants.leaguaeMatchNumber - 1;

		wcLeaguaeProgress.value = leaguae / 9;
		leaguaeTotalMatchesPlayedLabel.text = "" + (GameConstants.leaguaeMatchNumber - 1) + "/9";


		// The unlock getters return an int flag, and only the value 1 counts as unlocked; any
		// other value hides the widget.
		if (GameConstants.isKO_Unlocked () == 1) {
			KoProgressWidget.SetActive (true);
		} else {
			KoProgressWidget.SetActive (false);
		}

		if (GameConstants.isWC_Unlocked () == 1) {
			WcProgressWidget.SetActive (true);
		} else {
			WcProgressWidget.SetActive (false);
		}

		if (GameConstants.isLeaguae_Unlocked () == 1) {
			LeaguaeProgressWidget.SetActive (true);
		} else {
			LeaguaeProgressWidget.SetActive (false);
		}

	}

	void Update () {
	}

	public void KnockOutButtonClicked(){

		// Create Alert Pop Up 
		//show a dialog here for Entry Fees confirmation or Prompt dialog for insufficient balance
		if (GameConstants.isKO_Unlocked () == 1) {

			// Both mode holders are set, so code reading either GameConstants.mode or
			// GameModeManager.mode sees the knockout mode.
			GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
			GameModeManager.mode = GameModeManager.GameMode.SUDDEN_DEATH;

			Instantiate(Resources.Load ("Menus/SuddenDeathTournament"));
			// Destroying transform.root removes the whole menu hierarchy, not just the object
			// holding this script.
			Destroy (transform.root.gameObject);

		} else {

			// The handler goes on a static event, so it must be removed once it runs;
			// KOUnlockMethodCalled does that in both branches. The static dialog fields are set
			// before the dialog is created.
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked += KOUnlockMethodCalled;

			MatchFeeDialogListener.descriptionText = "" + GameConstants.suddenDeathTournamentEntryFees;
			MatchFeeDialogListener.winningPrizeValue = "" + GameConstants.coinsToWinSuddenDeathTournament;
			MatchFeeDialogListener.rewardValue = "" + GameConstants.totalCoinEarnKOMatchWin;
			MatchFeeDialogListener.enableCloseButton = true;

			Instantiate(Resources.Load ("SubMenus/EntryFeeDialog"));
		}
	}

	private void KOUnlockMethodCalled()
	{
		// The balance is checked when the dialog is confirmed, not when it was opened.
		if (GameConstants.getCoins () >= GameConstants.suddenDeathTournamentEntryFees) {
			GameConstants.updateCoins(GameConstants.getCoins() - GameConstants.suddenDeathTournamentEntryFees);
			// Refreshes the coin display on the object tagged "Header" after the deduction, so it
			// shows the new balance.
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins ();

			GameConstants.koUnlock(1);

			GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
			GameModeManager.mode = GameModeManager.GameMode.SUDDEN_DEATH;

			Instantiate(Resources.Load ("Menus/SuddenDeathTournament"));
			Destroy (transform.root.gameObject);

			// Unity defers Destroy until the end of the frame, so this unsubscribe still runs
			// after the root is destroyed above.
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= KOUnlockMethodCalled;
		} else {
			
			// Stores the shortfall for the insufficient-coins dialog: for example, a fee of 500
			// with 320 coins stores 180.
			GameConstants.neededCoins = GameConstants.suddenDeathTournamentEntryFees - GameConstants.getCoins();

			InsufficientAmountDialogListener.descriptionText = "Insufficient Coins";
			Instantiate(Resources.Load ("SubMenus/InsufficientAmoutDialog"));

			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= KOUnlockMethodCalled;
		}

	}

	public void ChampionShipButtonClicked(){

		if (GameConstants.isWC_Unlocked () == 1) {

			GameConstants.mode = GameConstants.GameMode.WORLDCUP;
			GameModeManager.mode = GameModeManager.GameMode.WORLDCUP;

			// In this menu, only the cup path sets MenuManager.state when leaving.
			MenuManager.state = MenuManager.MenuState.WORLDCUP_MENU;

			Instantiate(Resources.Load ("Menus/wcGroupStage"));

			Destroy (transform.root.gameObject);

		} else {

			// Same unlock flow as the knockout button, but with cup fees and prizes and
			// wcUnlockMethodCalled as the handler.
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked += wcUnlockMethodCalled;

			MatchFeeDialogListener.descriptionText = "" + GameConstants.wcTournamentEntryFees;
			MatchFeeDialogListener.winningPrizeValue = "" + GameConstants.coinsToWinCup;
			MatchFeeDialogListener.rewardValue = "" + GameConstants.totalCoinEarnWCMatchWin;
			MatchFeeDialogListener.enableCloseButton = true;

			Instantiate(Resources.Load ("SubMenus/EntryFeeDialog"));

		}
	}

	/// <summary>
	/// Runs on confirm of the fee dialog and mirrors KOUnlockMethodCalled, using the cup fee,
	/// wcUnlock and the group-stage menu.
	/// </summary>
	private void wcUnlockMethodCalled()
	{
		if (GameConstants.getCoins () >= GameConstants.wcTournamentEntryFees) {

			GameConstants.updateCoins(GameConstants.getCoins() - GameConstants.wcTournamentEntryFees);
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins ();

			GameConstants.wcUnlock(1);
			GameConstants.mode = GameConstants.GameMode.WORLDCUP;
			GameModeManager.mode = GameModeManager.GameMode.WORLDCUP;

			MenuManager.state = MenuManager.MenuState.WORLDCUP_MENU;

			Instantiate(Resources.Load ("Menus/wcGroupStage"));

			Destroy (transform.root.gameObject);

			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= wcUnlockMethodCalled;
		} else {
			
			GameConstants.neededCoins = GameConstants.wcTournamentEntryFees - GameConstants.getCoins();

			InsufficientAmountDialogListener.descriptionText = "Insufficient Coins";
			Instantiate(Resources.Load ("SubMenus/InsufficientAmoutDialog"));

			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= wcUnlockMethodCalled;
		}

	}

	/// <summary>
	/// League counterpart of the unlock handlers; LeaguaeButtonClicked subscribes it.
	/// </summary>
	private void LeaguaeUnlockMethodCalled()
	{
		if (GameConstants.getCoins () >= GameConstants.leaguaeEntryFees) {
			GameConstants.updateCoins(GameConstants.getCoins() - GameConstants.leaguaeEntryFees);
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins ();

			GameConstants.leaguaeUnlock(1);

			GameConstants.mode = GameConstants.GameMode.LEAGUE;
			GameModeManager.mode = GameModeManager.GameMode.LEAGUE;

			Instantiate(Resources.Load ("Menus/LeaguaeLevelsMenu"));
			Destroy (transform.root.gameObject);

			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= LeaguaeUnlockMethodCalled;
		} else {
			
			GameConstants.neededCoins = GameConstants.leaguaeEntryFees - GameConstants.getCoins();

			InsufficientAmountDialogListener.descriptionText = "Insufficient Coins";
			Instantiate(Resources.Load ("SubMenus/InsufficientAmoutDialog"));

			MatchFeeDialogListener.AlertDialogConfirmButtonClicked -= LeaguaeUnlockMethodCalled;
		}

	}


	public void LeaguaeButtonClicked(){

		if (GameConstants.isLeaguae_Unlocked () == 1) {
			GameConstants.mode = GameConstants.GameMode.LEAGUE;
			GameModeManager.mode = GameModeManager.GameMode.LEAGUE;

			Instantiate(Resources.Load ("Menus/LeaguaeLevelsMenu"));

			Destroy (transform.root.gameObject);

		} else {
		
			MatchFeeDialogListener.AlertDialogConfirmButtonClicked += LeaguaeUnlockMethodCalled;

			MatchFeeDialogListener.descriptionText = "" + GameConstants.leaguaeEntryFees;
			MatchFeeDialogListener.winningPrizeValue = "" + GameConstants.coinsToWinLeaguae;
			MatchFeeDialogListener.rewardValue = "";
			MatchFeeDialogListener.enableCloseButton = true;

			Instantiate(Resources.Load ("SubMenus/EntryFeeDialog"));

		}
	}

	public void BackButtonClicked(){

		Instantiate(Resources.Load ("Menus/MainMenu"));

		Destroy (transform.root.gameObject);
	}
		
}
