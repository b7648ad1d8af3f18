/*
 * Runs the main menu: it restores sound, music, remove-ads and quality settings from data_utility
 * and moves between the menu, levels, quit and settings panels. Panels close by playing their
 * legacy Animation clip backward and open by playing it forward, with Invoke delays equal to the
 * clip length chaining one panel to the next. isClickable blocks input during these transitions;
 * it is cleared when one starts and set again 1.9 s later, or 1 s after Start. Each setting change
 * is written with save_data followed by load_file and then pushed to PlaySound and any assigned
 * car.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_Manager : MonoBehaviour {
	public static Menu_Manager instance;
	/// <summary>
	/// Escape flips this; true means this press closes an open panel or opens quit, false means it
	/// closes the quit dialogue.
	/// </summary>
	bool isEscape;
	public GameObject menu;
	public GameObject quitDialogue, levelsDialogue, settingDialogue;
	public GameObject settingBar;
	public GameObject loading_panel;
	public GameObject soundOn, soundOff;
	public GameObject musicOn, musicOff;
	public GameObject car;
	public Dropdown quality_dropdown;
	/// <summary>
	/// Starts at -1, which no quality level index equals, so Start always applies the stored
	/// quality once.
	/// </summary>
	int current_quality_value = -1;
	bool isClickable;

	public GameObject remove_Ads_obj;

	void Start () {
		instance = this;
		Time.timeScale = 1f;
		isEscape = false;
		if (data_utility.instance.music == 1) {
			musicOn.SetActive (true);
			musicOff.SetActive (false);
		} else if (data_utility.instance.music == 0) {
			musicOn.SetActive (false);
			musicOff.SetActive (true);
		}

		if (data_utility.instance.sound == 1) {
			soundOn.SetActive (true);
			soundOff.SetActive (false);
		} else if (data_utility.instance.sound == 0) {
			soundOn.SetActive (false);
			soundOff.SetActive (true);
		}

		if(data_utility.instance.Remove_ads)
			if (remove_Ads_obj) {
				remove_Ads_obj.SetActive (false);
			}

		// Game_Manager.isLevelShow opens the scene straight on the level list.
		if (Game_Manager.isLevelShow) {
			levelsDialogue.SetActive (true);
			menu.SetActive (false);
			PlaySound.instance.PlayButtonSound ();
		} else {
			menu.SetActive (true);
			levelsDialogue.SetActive (false);
			settingDialogue.SetActive (false);
			quitDialogue.SetActive (false);
		}

		if (current_quality_value != QualitySettings.GetQualityLevel ()) {
			QualitySettings.SetQualityLevel (data_utility.instance.quality_value);
			current_quality_value = data_utility.instance.quality_value;
			quality_dropdown.value = current_quality_value;
		}
		
		// Input stays blocked for the first second after the menu appears.
		Invoke ("isClickable_setTrue", 1f);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		AdsManager.Instance.showBanner ();
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape is ignored while the loading panel is showing.
			if (!loading_panel.activeInHierarchy) {
				if (isClickable) {
					isEscape = !isEscape;
					if (isEscape) {
						if (levelsDialogue.activeInHierarchy) {
							isClickable = false;
							Invoke ("isClickable_setTrue", 1.9f);
							
							levels_animation(false);
							Invoke("enable_menu", levelsDialogue.GetComponent <Animation>()["levels"].length);
							// Reset so the next Escape takes this branch again rather than the
							// quit-closing one.
							isEscape = false;
							hide_NativeLarge ();
						}
						else if (settingDialogue.activeInHierarchy) {
							settingDialogue.SetActive (false);
							menu.SetActive (true);
							isEscape = false;
						}
						else {
							isClickable = false;
							Invoke ("isClickable_setTrue", 1.9f);
							
							menu_animation(false);
							// The quit dialogue opens once the menu's closing clip ends, and its
							// ad is requested 1.2 s in.
							Invoke("enable_quit", menu.GetComponent <Animation>()["menu"].length);
							Invoke ("Show_QuitAd", 1.2f);
						}
						PlaySound.instance.PlayButtonSound ();
						
					}
					else {
						// Closing quit: the panel plays backward and the menu reopens after the
						// clip length.
						isClickable = false;
						Invoke ("isClickable_setTrue", 1.9f);
						
						quit_animation (false);
						Invoke("enable_menu", quitDialogue.GetComponent <Animation>()["quit_panel"].length);
						PlaySound.instance.PlayButtonSound ();
						hide_NativeLarge ();
					}
				}
			}
		}
	}

	void isClickable_setTrue () {
		isClickable = true;
	}

	void isClickable_setFalse () {
		isClickable = false;
	}

	/// <summary>
	/// Closing sets speed -1 and starts at the end so the clip runs in reverse, then deactivates
	/// the menu after its length; opening activates the menu first, because an inactive object
	/// plays no animation.
	/// </summary>
	void menu_animation (bool isFWD)
	{
		Animation anim = menu.GetComponent<Animation>();
		if (!isFWD)
		{
			anim["menu"].speed	= -1;
			anim["menu"].time	= anim["menu"].length;
			anim.Play("menu");

			Invoke("disable_menu", anim["menu"].length);
		}
		else
		{
			menu.SetActive (true);
			anim["menu"].speed = 1;
			anim["menu"].time	= 0;
			anim.Play("menu");
		}
	}
	void disable_menu () {
		menu.SetActive (false);
	}
	void enable_menu () {
		menu_animation (true);
	}
	
	
	void quit_animation (bool isFWD)
	{
		Animation anim = quitDialogue.GetComponent<Animation>();
		if (!isFWD)
		{
			anim["quit_panel"].speed	= -1;
			anim["quit_panel"].time		= anim["quit_panel"].length;
			anim.Play("quit_panel");
			
			Invoke("disable_quit", anim["quit_panel"].length);
		}
		else
		{
			quitDialogue.SetActive (true);
			anim["quit_panel"].speed = 1;
			anim["quit_panel"].time	= 0;
			anim.Play("quit_panel");
		}
	}
	void disable_quit () {
		quitDialogue.SetActive (false);
		// Brings the menu back once the quit panel has finished closing.
		menu_animation (true);
	}
	void enable_quit () {
		quit_animation (true);
	}

	
	void levels_animation (bool isFWD)
	{
		Animation anim = levelsDialogue.GetComponent<Animation>();
		if (!isFWD)
		{
			anim["levels"].speed	= -1;
			anim["levels"].time		= anim["levels"].length;
			anim.Play("levels");
			
			Invoke("disable_levels", anim["levels"].length);
		}
		else
		{
			levelsDialogue.SetActive (true);
			anim["levels"].speed = 1;
			anim["levels"].time	= 0;
			anim.Play("levels");
		}
	}
	void disable_levels () {
		levelsDialogue.SetActive (false);
	}
	void enable_levels () {
		levels_animation (true);
	}

	public void ShowBanner_()
	{
		AdsManager.Instance.showBanner ();
	}
	public void HideBanner()
	{
		AdsManager.Instance.hideBanner ();
	}

	void hide_NativeLarge () {
		AdsManager.Instance.hideLargeNativeAd ();
	}
	void Show_QuitAd () {
		AdsManager.Instance.showUnityAdmob();
	}

	public void play () {
		if (isClickable) {
			isClickable = false;
			menu_animation (false);
			// The level list opens only after the menu clip finishes.
			Invoke ("enable_levels", menu.GetComponent <Animation>()["menu"].length);
			Invoke ("isClickable_setTrue", 1.9f);
			PlaySound.instance.PlayButtonSound ();
		}
	}

	public void more () {
		if (isClickable) {
			PlaySound.instance.PlayButtonSound ();
		}
	}
	public void share () {
		if (isClickable) {
			SocialNetworks.ShareURL ("Car Stunt 2019", "https://play.google.com/store/apps/details?id=com.example.car_stunt2019");
			PlaySound.instance.PlayButtonSound ();
		}
	}
	public void fbShare () {
		Application.OpenURL (string.Empty);
		PlaySound.instance.PlayButtonSound ();
	}
	public void setting () {
		if (isClickable) {
			settingBar.SetActive (true);
			menu.SetActive (false);
			PlaySound.instance.PlayButtonSound ();
			AdsManager.Instance.ShowInterstitail ();
		}
	}
	
	public void backToMenu () {
		if (isClickable) {
			// Unlike play, this leaves isClickable set, so input stays open during the transition.
			levels_animation (false);
			Invoke("enable_menu", levelsDialogue.GetComponent <Animation>()["levels"].length);
			settingDialogue.SetActive (false);
			PlaySound.instance.PlayButtonSound ();
			hide_NativeLarge ();
		}
	}
	public void noButton () {
		if (isClickable) {
			isEscape = false;
			// The panel is deactivated right after its closing clip starts; the pending
			// disable_quit still reopens the menu after the clip length, since the Invoke runs on
			// this component.
			quit_animation (false);
			quitDialogue.SetActive (false);
			PlaySound.instance.PlayButtonSound ();
			hide_NativeLarge ();
		}
	}
	public void yesButton () {
		if (isClickable) {
			Application.Quit ();
			PlaySound.instance.PlayButtonSound ();
		}
	}
	/// <summary>
	/// false stores 0, pauses the looping effect sources and calls sound_off on the car; true
	/// stores 1 and lets the car set up its sounds again.
	/// </summary>
	public void sound (bool status) {
		if (!status) {
			data_utility.instance.sound = 0;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();
			soundOff.SetActive (!status);
			soundOn.SetActive (status);
			
			PlaySound.instance.soundCheck ();

			if (car) {
				car.GetComponent<RCCCarControllerV2> ().sound_off ();
			}
		} else {
			data_utility.instance.sound = 1;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();
			soundOff.SetActive (!status);
			soundOn.SetActive (status);
			
			PlaySound.instance.soundCheck ();

			if (car) {
				car.GetComponent<RCCCarControllerV2> ().SoundsInitialize ();
			}
		}
		PlaySound.instance.PlayButtonSound ();
	}
	/// <summary>
	/// Same pattern for music; BgMusicCheck plays or pauses the music sources from the new flag.
	/// </summary>
	public void music (bool status) {
		if (!status) {
			data_utility.instance.music = 0;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();
			PlaySound.instance.BgMusicCheck ();
			musicOff.SetActive (!status);
			musicOn.SetActive (status);
		} else {
			data_utility.instance.music = 1;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();
			PlaySound.instance.BgMusicCheck ();
			musicOff.SetActive (!status);
			musicOn.SetActive (status);
		}
		PlaySound.instance.PlayButtonSound ();
	}
	public void quality_Setting () {
		// Dropdown indices 0 to 5 map to the same quality level, so choosing 3 applies level 3 and
		// saves 3; any other index is saved without being applied.
		switch (quality_dropdown.value) {
		case 0:
			QualitySettings.SetQualityLevel (0);
			break;
		case 1:
			QualitySettings.SetQualityLevel (1);
			break;
		case 2:
			QualitySettings.SetQualityLevel (2);
			break;
		case 3:
			QualitySettings.SetQualityLevel (3);
			break;
		case 4:
			QualitySettings.SetQualityLevel (4);
			break;
		case 5:
			QualitySettings.SetQualityLevel (5);
			break;
		}
		current_quality_value = quality_dropdown.value;
		data_utility.instance.quality_value = quality_dropdown.value;
		data_utility.instance.save_data ();
		data_utility.instance.load_file ();
		PlaySound.instance.PlayButtonSound ();
	}
	public void cross_setting () {
		// Closes the settings bar at once, without animation.
		settingBar.SetActive (false);
		menu.SetActive (true);
	}
	
	public void exit_button () {
		// Opens the quit dialogue without animation and leaves isEscape unchanged.
		quitDialogue.SetActive (true);
		AdsManager.Instance.showUnityAdmob ();
	}
}
