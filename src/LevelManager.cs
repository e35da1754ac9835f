using UnityEngine;

/// <summary>
/// Carries the last match's result from the match scene to the menus.
/// </summary>
public class LevelManager : MonoBehaviour {

	public static LevelManager instance;

	public string matchResults = string.Empty;

	void Awake () {
		instance = this;
	}
}
