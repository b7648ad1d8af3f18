/*
 * Central audio helper for the scenes. Two groups of looping sources, music in awakeAudioSources
 * and effects in awakeSoundSources, are played or paused from data_utility's music and sound
 * flags, where 1 means on. One-shot interface clips play at the listener camera's position, and
 * the boost sound is raised or muted through the volume of this object's own AudioSource. Each
 * effect path checks data_utility.instance.sound first, so no new effect starts while sound is
 * off.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {
	/// <summary>
	/// Assigned in Start; the last PlaySound to start is the one callers reach.
	/// </summary>
	public static PlaySound instance;
	public Camera audio_listner_camera;
	public AudioSource[] awakeAudioSources;
	public AudioSource[] awakeSoundSources;

	public AudioClip buttonClickSound;
	public AudioClip buttonOneSound;
	public AudioClip buttonTwoSound;
	public AudioClip buttonThreeSound;
	public AudioClip buttonWhooshSound;
	public AudioClip buttonWrongWaySound;
	public AudioClip buttonStatAnimationSound;
	public AudioClip buttonNosPickUpSound;

	AudioSource NosSound;

	void Start () {
		instance = this;
		BgMusicCheck ();
		soundCheck ();
		AudioListener.volume = 1;

		// The boost sound is this object's AudioSource; play_boost_sound and off_boost_sound only
		// change its volume.
		NosSound = GetComponent <AudioSource> ();
	}

	/// <summary>
	/// With loop set, the source's own clip starts through Play and clip and volume are ignored;
	/// otherwise clip, or failing that the source's clip, plays once at the given volume scale.
	/// With neither clip, nothing plays.
	/// </summary>
	public static void PlayEffect(AudioSource audioSrc, AudioClip clip = null, float volume = 1, bool loop = false) {
		if (data_utility.instance.sound == 1) {
			if (loop) {
				audioSrc.Play ();
			} else if (clip) {
				audioSrc.PlayOneShot (clip, volume);
			} else if (audioSrc.clip) {
				audioSrc.PlayOneShot (audioSrc.clip, volume);
			}
		}
	}

	public static void PlayOneShot(AudioSource audioSrc, AudioClip clip = null, float volume = 1, bool loop = false) {
		// Identical to PlayEffect, passing every argument through.
		PlayEffect (audioSrc, clip, volume, loop);
	}

	public void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) {
		if (data_utility.instance.sound == 1)
			if (clip) {
				AudioSource.PlayClipAtPoint (clip, position, volume);
			}
	}

	public void BgMusicCheck () {
		if (data_utility.instance.music == 1) {
			for (int i = 0; i < (awakeAudioSources.Length); i++) {
				// Unassigned array slots are skipped.
				if (awakeAudioSources [i]) {
					awakeAudioSources [i].Play ();
				}
			}
		} else {
			for (int i = 0; i < (awakeAudioSources.Length); i++) {
				if (awakeAudioSources [i]) {
					awakeAudioSources [i].Pause ();
				}
			}
		}
	}
	public void soundCheck () {
		if (data_utility.instance.sound == 1) {
			for (int i = 0; i < (awakeSoundSources.Length); i++) {
				if (awakeSoundSources [i]) {
					awakeSoundSources [i].Play ();
				}
			}
		} else {
			for (int i = 0; i < (awakeSoundSources.Length); i++) {
				if (awakeSoundSources [i]) {
					awakeSoundSources [i].Pause ();
				}
			}
		}
	}
	/// <summary>
	/// Pauses music whatever the music flag says; BgMusicCheck decides again from the flag.
	/// </summary>
	public void PauseBgMusic () {
		for (int i = 0; i < (awakeAudioSources.Length); i++) {
			if (awakeAudioSources [i]) {
				awakeAudioSources [i].Pause ();
			}
		}
	}
	public void PlayButtonSound () {
		if (data_utility.instance.sound == 1) {
			if (buttonClickSound && audio_listner_camera) {
				// The volume passed is the sound flag, which is 1 inside this check, so clips play
				// at full volume.
				AudioSource.PlayClipAtPoint (buttonClickSound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				// The warning appears only while sound is on.
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}
	public void PlayOneSound () {
		if (data_utility.instance.sound == 1) {
			if (buttonOneSound && audio_listner_camera) {
				AudioSource.PlayClipAtPoint (buttonOneSound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}
	public void PlayTwoSound () {
		if (data_utility.instance.sound == 1) {
			if (buttonTwoSound && audio_listner_camera) {
				AudioSource.PlayClipAtPoint (buttonTwoSound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}
	public void PlayThreeSound () {
		if (data_utility.instance.sound == 1) {
			if (buttonThreeSound && audio_listner_camera) {
				AudioSource.PlayClipAtPoint (buttonThreeSound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}
	public void PlayWhooshSound () {
		if (data_utility.instance.sound == 1) {
			if (buttonWhooshSound && audio_listner_camera) {
				AudioSource.PlayClipAtPoint (buttonWhooshSound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}
	public void PlayWrongWaySound () {
		if (data_utility.instance.sound == 1) {
			if (buttonWrongWaySound && audio_listner_camera) {
				AudioSource.PlayClipAtPoint (buttonWrongWaySound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}
	public void PlayStatAnimationSound () {
		if (data_utility.instance.sound == 1) {
			if (buttonStatAnimationSound && audio_listner_camera) {
				AudioSource.PlayClipAtPoint (buttonStatAnimationSound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}
	public void PlayNosPicUpSound () {
		if (data_utility.instance.sound == 1) {
			if (buttonNosPickUpSound && audio_listner_camera) {
				AudioSource.PlayClipAtPoint (buttonNosPickUpSound, audio_listner_camera.transform.position, data_utility.instance.sound);
			} else {
				Debug.LogWarning ("Audio Clip Or AudioListner Missing!");
			}
		}
	}


	public void play_boost_sound () {
		// Raises volume to 1 only when sound is on; it never calls Play.
		if (data_utility.instance.sound == 1) {
			NosSound.volume = 1;
		}
	}
		
	public void off_boost_sound () {
		// Mutes even when sound is already off.
		NosSound.volume = 0;
	}
}
