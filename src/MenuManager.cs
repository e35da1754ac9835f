/// <summary>
/// Which menu the player is in.
/// </summary>
public class MenuManager
{
	public enum MenuState { MAIN_MENU, CAREER_MENU, WORLDCUP_MENU }

	public static MenuState state;
}
