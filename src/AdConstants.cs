/// <summary>
/// The ad state that the AdManager is switched to.
/// </summary>
public class AdConstants
{
	public enum States { OnPlaying }

	public static States currentState;
}
