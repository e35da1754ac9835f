using UnityEngine;

/// <summary>
/// Plays the menu music while the sound setting is on.
/// </summary>
public class SoundEffectManager : MonoBehaviour {

	public static SoundEffectManager instance;

	public AudioSource menuBackgroundSound;

	void Awake () {
		instance = this;
	}

	public void playMenuBackgroundSound()
	{
		if (ControllerScript.isSoundOn () && !menuBackgroundSound.isPlaying) {
			menuBackgroundSound.Play ();
		}
	}

	public void stopMenuBackgroundSound()
	{
		menuBackgroundSound.Stop ();
	}
}
