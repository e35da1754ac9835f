/// <summary>
/// Which paid tournament mode is being played.
/// </summary>
public class GameModeManager
{
	public enum GameMode { SUDDEN_DEATH, WORLDCUP, LEAGUE }

	public static GameMode mode;
}
