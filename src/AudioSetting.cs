/*
 * Copies the saved sound and music flags into static fields at start, muting the listener
 * meanwhile, and offers toggles that save the opposite flag to PlayerPrefs.
 */
using UnityEngine;

public class AudioSetting : MonoBehaviour {
	public static int background = 1;
	public static int soundEffects = 1;

	void Start () {
		AudioListener.volume = 0;
		soundEffects = data_utility.instance.sound;
		background = data_utility.instance.music;

		AudioListener.volume = 1;
	}

	public static int ToggleSaveSoundEffectsSettings ()
	{
		// Stores 1 minus the static value, so 1 becomes 0; the static field itself is left
		// unchanged.
		PlayerPrefs.SetInt ("SFX", 1 - soundEffects);
		PlayerPrefs.Save ();

		return PlayerPrefs.GetInt ("SFX");
	}

	public static int ToggleSaveBackgroundSoundSettings ()
	{
		PlayerPrefs.SetInt ("BackgroundSound", 1 - background);
		PlayerPrefs.Save ();

		return PlayerPrefs.GetInt ("BackgroundSound");
	}
}
