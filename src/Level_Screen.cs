/*
 * Drives the level-select screen: it hides lock overlays for levels whose data_utility flags equal
 * 1, lets only unlocked levels start, and sells an unlock of all levels. Starting a level shows
 * the loading panel, keeps the name in Store_Manager.selected_level, asks for an interstitial
 * after 0.5 s and loads the Store scene after 4 s. When Game_Manager.isLoadingADShow is set, the
 * screen instead opens on the level object named by Game_Manager.next_level, first moving the
 * scrollbar for Level5 to Level8.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Screen : MonoBehaviour {
	public static Level_Screen instance;
	/// <summary>
	/// Overlays ordered by level: index 0 covers Level1 and index 11 covers Level12, so twelve
	/// entries are needed once every flag is set.
	/// </summary>
	public GameObject[] locked_level;

	public GameObject[] _levels;
	public GameObject loadingPanel, more_levels_text;
	public GameObject Unlock_Alllevel_Obj;
	public Scrollbar level_scrollbar;

	void Start () {
		instance = this;
		if (data_utility.instance.isPurchasedAllLevels) {
			if (Unlock_Alllevel_Obj) {
				Unlock_Alllevel_Obj.SetActive (false);
			}
		}

		// The 0.1 s and 0.11 s delays make the overlays update just before level_selected runs.
		Invoke ("get_unlocked_levels", 0.1f);
		Invoke ("level_selected",0.11f);
	}

	/// <summary>
	/// Only hides overlays; a flag other than 1 leaves its overlay as it is, so nothing here locks
	/// a level again.
	/// </summary>
	void get_unlocked_levels () {
		if (data_utility.instance.level1 == 1) {
			locked_level [0].SetActive (false);
		}
		if (data_utility.instance.level2 == 1) {
			locked_level [1].SetActive (false);
		}
		if (data_utility.instance.level3 == 1) {
			locked_level [2].SetActive (false);
		}
		if (data_utility.instance.level4 == 1) {
			locked_level [3].SetActive (false);
		}
		if (data_utility.instance.level5 == 1) {
			locked_level [4].SetActive (false);
		}
		if (data_utility.instance.level6 == 1) {
			locked_level [5].SetActive (false);
		}
		if (data_utility.instance.level7 == 1) {
			locked_level [6].SetActive (false);
		}
		if (data_utility.instance.level8 == 1) {
			locked_level [7].SetActive (false);
		}
		if (data_utility.instance.level9 == 1) {
			locked_level [8].SetActive (false);
		}
		if (data_utility.instance.level10 == 1) {
			locked_level [9].SetActive (false);
		}
		if (data_utility.instance.level11 == 1) {
			locked_level [10].SetActive (false);
		}
		if (data_utility.instance.level12 == 1) {
			locked_level [11].SetActive (false);
		}
	}

	void level_selected () {
		if (Game_Manager.isLoadingADShow) {
			if (level_scrollbar) {
				// Levels 5 to 8 set the scrollbar to 0.51 before the named level object is
				// activated.
				if (isLevelSlide())
					level_scrollbar.value = 0.51f;
			}
			GameObject.Find (Game_Manager.next_level).SetActive (true);
		}
	}

	bool isLevelSlide () {
		if (Game_Manager.next_level == "Level5")
			return true;
		if (Game_Manager.next_level == "Level6")
			return true;
		if (Game_Manager.next_level == "Level7")
			return true;
		if (Game_Manager.next_level == "Level8")
			return true;

		return false;
	}

	void hide_text () {
		if (more_levels_text) {
			more_levels_text.SetActive (false);
		}
	}

	/// <summary>
	/// Level1 to Level11 load only when their flag is 1. Level12 never loads here: when unlocked it
	/// shows the more-levels text and hides it after 1 s. Level13 always returns, and any other
	/// name goes straight on to loading.
	/// </summary>
	public void Load_level (string level_name) {
		if (level_name == "Level1") {
			if (data_utility.instance.level1 != 1) {
				return;
			}
		}
		else if (level_name == "Level2") {
			if (data_utility.instance.level2 != 1) {
				return;
			}
		}
		else if (level_name == "Level3") {
			if (data_utility.instance.level3 != 1) {
				return;
			}
		}
		else if (level_name == "Level4") {
			if (data_utility.instance.level4 != 1) {
				return;
			}
		}
		else if (level_name == "Level5") {
			if (data_utility.instance.level5 != 1) {
				return;
			}
		}
		else if (level_name == "Level6") {
			if (data_utility.instance.level6 != 1) {
				return;
			}
		}
		else if (level_name == "Level7") {
			if (data_utility.instance.level7 != 1) {
				return;
			}
		}
		else if (level_name == "Level8") {
			if (data_utility.instance.level8 != 1) {
				return;
			}
		}
		else if (level_name == "Level9") {
			if (data_utility.instance.level9 != 1) {
				return;
			}
		}
		else if (level_name == "Level10") {
			if (data_utility.instance.level10 != 1) {
				return;
			}
		}
		else if (level_name == "Level11") {
			if (data_utility.instance.level11 != 1) {
				return;
			}
		}
		else if (level_name == "Level12") {
			if (data_utility.instance.level12 != 1) {
				return;
			} 
			else {
				if (more_levels_text) {
					more_levels_text.SetActive (true);
				}
				Invoke ("hide_text", 1f);
				return;
			}
		}
		else if (level_name == "Level13") {
			if (level_name == "Level13") {
				return;
			}
		}


		if (loadingPanel) {
			loadingPanel.SetActive (true);
		}

		// A static field keeps the name across the scene change that start_level makes 4 s later.
		Store_Manager.selected_level = level_name;
		Invoke ("start_level", 4f);
		Invoke ("show_admob_int", 0.5f);
		if (Game_Manager.isLoadingADShow) {
			// Clearing the flag makes the next visit open normally instead of jumping to
			// next_level.
			Game_Manager.isLoadingADShow = false;
			Invoke ("show_admob_int", 0.5f);
		}
		PlaySound.instance.PlayButtonSound ();
	}

	void start_level () {
		Application.LoadLevel ("Store");
	}

	void show_admob_int () {
		AdsManager.Instance.ShowInterstitail ();
	}

	void hide_NativeLarge () {
		AdsManager.Instance.hideLargeNativeAd ();
	}

	public void HideBanner()
	{
		AdsManager.Instance.hideBanner ();
	}

	public	void PurchaseAllLevels() {
		// Test mode sets item number 5 and buys the test product instead of the all-levels
		// product.
		if (InappPurchases.instance.isTestMode) {
			InappPurchases.purchaseItemNo = 5;
			InappPurchases.instance.Purchase (InappPurchases.testId);
		} else {
			InappPurchases.instance.Purchase (InappPurchases.purchaseAllLevelsId);
		}
	}

	/// <summary>
	/// Purchase callback: sets all twelve flags and the purchased mark, saves and reloads the data,
	/// then hides every overlay and the unlock button.
	/// </summary>
	public	void PurchasedSucceed_AllLevels () {
		data_utility.instance.level1 = 1;
		data_utility.instance.level2 = 1;
		data_utility.instance.level3 = 1;
		data_utility.instance.level4 = 1;
		data_utility.instance.level5 = 1;
		data_utility.instance.level6 = 1;
		data_utility.instance.level7 = 1;
		data_utility.instance.level8 = 1;
		data_utility.instance.level9 = 1;
		data_utility.instance.level10 = 1;
		data_utility.instance.level11 = 1;
		data_utility.instance.level12 = 1;
		data_utility.instance.isPurchasedAllLevels = true;

		data_utility.instance.save_data ();
		data_utility.instance.load_file ();

		get_unlocked_levels ();

		if (Unlock_Alllevel_Obj) {
			Unlock_Alllevel_Obj.SetActive (false);
		}
	}
}
