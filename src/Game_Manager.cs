/*
 * Runs one driving level: Awake spawns the vehicle picked in Store_Manager at startPoint and tunes
 * its RCCCarControllerV2, and Start resets the shared statics and panels and shows the car a
 * moment later. Update handles Escape pause toggling and turns Game_Complete or Game_Failed into a
 * one-time move to Halt: it shows the result panel, slows time, then freezes it. current_Status
 * and isCount_Down are shared with Timer, which reads isCount_Down to run the countdown and writes
 * Game_Failed when time runs out. Respawn and reposition flows spend limited chances, offer
 * rewarded video and finish through grant_Reward_InGamePlay, while ads and purchases go through
 * AdsManager and InappPurchases.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Game_Manager : MonoBehaviour
{
	public enum GameStatus
	{
		Game_Play,
		Game_Pause,
		Game_Failed,
		Game_Complete,
		Game_Revive,
		Halt
	}

	/// <summary>
	/// Set in OnEnable so Timer and other scripts reach the active manager; the most recently
	/// enabled instance wins.
	/// </summary>
	public static Game_Manager instance;

	public static bool isPause;

	/// <summary>
	/// Written here, by Timer and by the dialog handlers; Update consumes Game_Complete and
	/// Game_Failed once each by replacing them with Halt.
	/// </summary>
	public GameStatus current_Status;

	public static bool isLevelShow;

	public static bool isLoadingADShow;

	public GameObject gamePlayDialogue;

	public GameObject pauseDialogue;

	public GameObject completeDialogue;

	public GameObject failedDialogue;

	public string menuLevelName = "menu";

	public GameObject respawnDialogue;

	public GameObject respawn_Button;

	public GameObject watchVideo_Button;

	public Text watch_video_text;

	public GameObject button_bg_image;

	public Image control_switch_Button;

	public Sprite[] control_switch_sprites;

	public GameObject loading_panel;

	public static int score;

	[HideInInspector]
	public GameObject current_car;

	public GameObject[] all_vehicles;

	public GameObject repositionDialogue;

	public GameObject fingerPoint;

	[HideInInspector]
	public bool isTimeBased;

	[HideInInspector]
	public bool isCount_Down;

	/// <summary>
	/// Start time captured from Timer in remove_comp and restored by reset_time on restart or
	/// revive.
	/// </summary>
	private float start_min;

	private float start_Sec;

	public static string next_level = string.Empty;

	/// <summary>
	/// Starts at 1, so the first switch_control call moves to mode 2 (accelerometer steering).
	/// </summary>
	private int vehicle_control_number = 1;

	[HideInInspector]
	public int reset_chance = 1;

	[HideInInspector]
	public bool isRespawn = true;

	/// <summary>
	/// Decremented before it is tested in Reposition_Vehicle: from 3, the first two calls
	/// reposition (2, then 1) and the third fails the level (0).
	/// </summary>
	private int repositionChance = 3;

	public Text loading_text;

	public Text loading_text_repo;

	/// <summary>
	/// The text that loadingVideo_text animates and that the reward grants clear; it points at
	/// either loading_text or loading_text_repo.
	/// </summary>
	private Text loading_;

	/// <summary>
	/// Chooses which reward grant_Reward_InGamePlay applies: true for a checkpoint revive, false
	/// for a reposition.
	/// </summary>
	private bool isRespawnCheckPoint;

	public Transform startPoint;

	private void OnEnable()
	{
		instance = this;
		// Keeps the screen awake during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		isRespawnCheckPoint = false;
	}

	private void Awake()
	{
		// The car is created in Awake so current_car already exists when Start schedules
		// find_player_car.
		enable_car();
		current_Status = GameStatus.Game_Play;
	}

	private void Start()
	{
		Store_Manager.isStoreVideo = false;
		Time.timeScale = 1f;
		isPause = false;
		isLevelShow = false;
		isLoadingADShow = false;
		next_level = string.Empty;
		gamePlayDialogue.SetActive(true);
		pauseDialogue.SetActive(false);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);
		// If no score has been saved, the static keeps whatever value it already holds.
		if (PlayerPrefs.HasKey("scores"))
		{
			score = PlayerPrefs.GetInt("scores");
		}
		// Shows the car 0.1 s later and not at once.
		Invoke("find_player_car", 0.1f);
		hide_allAds();
		Hide_Interstitial();
		// Once show_arrow_once has stored col3 = 1, the fingerpoint trigger collider stays off;
		// this needs an object tagged fingerpoint in the scene.
		if (PlayerPrefs.GetInt("col3") == 1)
		{
			GameObject.FindGameObjectWithTag("fingerpoint").GetComponent<BoxCollider>().enabled = false;
		}
	}

	private void hide_allAds()
	{
		hide_LargeBanner();
		Hide_smallBanner();
	}

	/// <summary>
	/// Restarts in place without reloading the scene: clears the flags, restores both chance
	/// counters, moves the car to StartCheckPoint, re-arms respawn after a short delay and restarts
	/// the timer from its captured start.
	/// </summary>
	private void reset_all()
	{
		Time.timeScale = 1f;
		isPause = false;
		isLevelShow = false;
		isLoadingADShow = false;
		next_level = string.Empty;
		repositionChance = 3;
		reset_chance = 1;
		gamePlayDialogue.SetActive(true);
		pauseDialogue.SetActive(false);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);
		respawnDialogue.SetActive(false);
		if (repositionDialogue)
		{
			repositionDialogue.SetActive(false);
		}
		current_car.GetComponent<RCCCarControllerV2>().spawn_point = GameObject.Find("StartCheckPoint").transform;
		current_car.GetComponent<RCCCarControllerV2>().resetCar_at_CheckPoint();
		StartCoroutine("isRespawnDelay");
		reset_time();
		current_Status = GameStatus.Game_Play;
		hide_allAds();
	}

	/// <summary>
	/// Only timed levels are touched; the countdown resumes from the captured start values.
	/// </summary>
	private void reset_time()
	{
		if (isTimeBased)
		{
			Timer.timer_instance.minutes = start_min;
			Timer.timer_instance.seconds = start_Sec;
			isCount_Down = true;
		}
	}

	/// <summary>
	/// An assigned prefab in the slot is instantiated at startPoint and tuned; an empty slot falls
	/// back to a scene object tagged Player, which keeps its own settings.
	/// </summary>
	private void enable_car()
	{
		if (all_vehicles[Store_Manager.current_vehicle_no])
		{
			current_car = Object.Instantiate(all_vehicles[Store_Manager.current_vehicle_no], startPoint.position, startPoint.rotation);
			SetVehicleSpecs();
		}
		else
		{
			current_car = GameObject.FindGameObjectWithTag("Player");
		}
	}

	private void find_player_car()
	{
		// remove_comp runs 2.4 s later to capture the timer start and drop the Animator.
		current_car.SetActive(true);
		Invoke("remove_comp", 2.4f);
		current_car.GetComponent<RCCCarControllerV2>().spawn_point = GameObject.Find("StartCheckPoint").transform;
	}

	/// <summary>
	/// Chooses values first by vehicle index and then by scene name, so the same car is tuned
	/// differently per level; an index outside 0 to 9 leaves the prefab's own values. Example:
	/// vehicle 1 in Level4 gets torque 1200, max speed 80, RPM 1000 to 6000 and brake 2000.
	/// </summary>
	private void SetVehicleSpecs()
	{
		RCCCarControllerV2 component = current_car.GetComponent<RCCCarControllerV2>();
		switch (Store_Manager.current_vehicle_no)
		{
		case 0:
			if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2")
			{
				setSepces(component, 2500f, 110f, 1000f, 8000f, 3000f);
			}
			else if (Application.loadedLevelName == "Level3")
			{
				setSepces(component, 800f, 50f, 1000f, 6000f, 2000f);
			}
			else
			{
				setSepces(component, 600f, 40f, 1000f, 6000f, 1000f);
			}
			break;
		case 1:
			if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level3")
			{
				setSepces(component, 2500f, 115f, 1000f, 8000f, 4000f);
			}
			else if (Application.loadedLevelName == "Level4")
			{
				setSepces(component, 1200f, 80f, 1000f, 6000f, 2000f);
			}
			else if (Application.loadedLevelName == "Level5")
			{
				setSepces(component, 700f, 40f, 1000f, 6000f, 2000f);
			}
			else
			{
				setSepces(component, 600f, 40f, 1000f, 6000f, 1000f);
			}
			break;
		case 2:
			if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level3")
			{
				setSepces(component, 2500f, 120f, 1000f, 8000f, 4000f);
			}
			else if (Application.loadedLevelName == "Level4")
			{
				setSepces(component, 2500f, 120f, 1000f, 8000f, 4000f);
			}
			else if (Application.loadedLevelName == "Level5")
			{
				setSepces(component, 1800f, 90f, 1000f, 8000f, 4000f);
			}
			else if (Application.loadedLevelName == "Level6")
			{
				setSepces(component, 700f, 70f, 1000f, 7000f, 2000f);
			}
			else
			{
				setSepces(component, 600f, 40f, 1000f, 6000f, 1000f);
			}
			break;
		case 3:
			if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5")
			{
				setSepces(component, 2500f, 125f, 1000f, 8000f, 5000f);
			}
			else if (Application.loadedLevelName == "Level6")
			{
				setSepces(component, 800f, 70f, 1000f, 7000f, 2000f);
			}
			else if (Application.loadedLevelName == "Level7")
			{
				setSepces(component, 800f, 60f, 1000f, 7000f, 2000f);
			}
			else
			{
				setSepces(component, 800f, 60f, 1000f, 6000f, 1000f);
			}
			break;
		case 4:
			if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5" || Application.loadedLevelName == "Level6" || Application.loadedLevelName == "Level7")
			{
				setSepces(component, 2500f, 170f, 1000f, 8000f, 5000f);
			}
			else if (Application.loadedLevelName == "Level8")
			{
				setSepces(component, 2500f, 150f, 1000f, 8000f, 3000f);
			}
			else if (Application.loadedLevelName == "Level9")
			{
				setSepces(component, 2500f, 140f, 1000f, 7000f, 2000f);
			}
			else
			{
				setSepces(component, 2500f, 140f, 1000f, 7000f, 2000f);
			}
			break;
		case 5:
			if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5" || Application.loadedLevelName == "Level6" || Application.loadedLevelName == "Level7")
			{
				setSepces(component, 2600f, 180f, 1200f, 8000f, 5000f);
			}
			else if (Application.loadedLevelName == "Level8")
			{
				setSepces(component, 2600f, 180f, 1200f, 8000f, 5000f);
			}
			else if (Application.loadedLevelName == "Level9")
			{
				setSepces(component, 2600f, 180f, 1200f, 8000f, 5000f);
			}
			else if (Application.loadedLevelName == "Level8")
			{
				setSepces(component, 2600f, 180f, 1200f, 8000f, 5000f);
			}
			else if (Application.loadedLevelName == "Level9")
			{
				setSepces(component, 2600f, 170f, 1200f, 8000f, 3000f);
			}
			else
			{
				setSepces(component, 2600f, 170f, 1200f, 8000f, 3000f);
			}
			break;
		case 6:
			if (Application.loadedLevelName == "Level9" || Application.loadedLevelName == "Level10" || Application.loadedLevelName == "Level11")
			{
				setSepces(component, 2500f, 140f, 1000f, 8000f, 3000f);
			}
			else
			{
				setSepces(component, 2600f, 140f, 1200f, 8000f, 6000f);
			}
			break;
		case 7:
			setSepces(component, 2700f, 170f, 1200f, 8000f, 7000f);
			break;
		case 8:
			setSepces(component, 2700f, 200f, 1300f, 8000f, 8000f);
			break;
		case 9:
			setSepces(component, 2800f, 220f, 1400f, 8000f, 8000f);
			break;
		}
	}

	/// <summary>
	/// Arguments go in this order: torque, top speed, minimum RPM, maximum RPM, brake.
	/// </summary>
	private void setSepces(RCCCarControllerV2 rcc, float engineTorque, float maxspeed, float minERpm, float maxErpm, float brake)
	{
		rcc.engineTorque = engineTorque;
		rcc.maxspeed = maxspeed;
		rcc.minEngineRPM = minERpm;
		rcc.maxEngineRPM = maxErpm;
		rcc.brake = brake;
	}

	/// <summary>
	/// Runs 2.4 s after the car appears, by which time Timer has started, so the minutes and
	/// seconds read here are the level's starting time.
	/// </summary>
	private void remove_comp()
	{
		if (isTimeBased)
		{
			start_min = Timer.timer_instance.minutes;
			start_Sec = Timer.timer_instance.seconds;
			isCount_Down = true;
		}
		// Removes the car's Animator component.
		Object.Destroy(current_car.GetComponent<Animator>());
	}

	private void popUpAd_pause()
	{
		AdsManager.Instance.showUnityAdmob();
	}

	private void popUpAd_failed()
	{
		AdsManager.Instance.ShowInterstitail();
	}

	private void popUpAd_complete()
	{
		AdsManager.Instance.ShowInterstitail();
	}

	private void show_smallBanner()
	{
		AdsManager.Instance.showBanner();
	}

	private void Hide_smallBanner()
	{
		AdsManager.Instance.hideBanner();
	}

	/// <summary>
	/// Skipped when the player has removed ads.
	/// </summary>
	private void show_LargeBanner()
	{
		if (!data_utility.instance.Remove_ads)
		{
			AdsManager.Instance.showNativeAds("large");
		}
	}

	private void hide_LargeBanner()
	{
		AdsManager.Instance.hideLargeNativeAd();
	}

	private void Hide_Interstitial()
	{
		AdsManager.Instance.HideAdmobInterstitial();
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape toggles pause only during play or pause, and mirrors onPauseClick and
			// onResumeClick.
			if (current_Status == GameStatus.Game_Play || current_Status == GameStatus.Game_Pause)
			{
				isPause = !isPause;
				if (isPause)
				{
					isCount_Down = false;
					current_Status = GameStatus.Game_Pause;
					Time.timeScale = 0f;
					pauseDialogue.SetActive(true);
					gamePlayDialogue.SetActive(false);
					completeDialogue.SetActive(false);
					failedDialogue.SetActive(false);
					popUpAd_pause();
					show_smallBanner();
					Time.timeScale = 0f;
					PlaySound.instance.PlayButtonSound();
				}
				else
				{
					isCount_Down = true;
					current_Status = GameStatus.Game_Play;
					Time.timeScale = 1f;
					pauseDialogue.SetActive(false);
					gamePlayDialogue.SetActive(true);
					completeDialogue.SetActive(false);
					failedDialogue.SetActive(false);
					Hide_smallBanner();
					hide_LargeBanner();
					PlaySound.instance.PlayButtonSound();
				}
			}
			else if (respawnDialogue.activeInHierarchy)
			{
				respawnDialogue.SetActive(false);
				current_Status = GameStatus.Game_Failed;
				PlaySound.instance.PlayButtonSound();
			}
		}
		// Setting Halt first means the result screen, reward and ads run only once; time drops to
		// 0.2 and the timeScale coroutine freezes it a moment later.
		if (current_Status == GameStatus.Game_Complete)
		{
			current_Status = GameStatus.Halt;
			isCount_Down = false;
			Time.timeScale = 0.2f;
			level_completed();
			level_reward();
			StartCoroutine("timeScale");
			popUpAd_complete();
			show_smallBanner();
		}
		else if (current_Status == GameStatus.Game_Failed)
		{
			current_Status = GameStatus.Halt;
			isCount_Down = false;
			Time.timeScale = 0.2f;
			gamePlayDialogue.SetActive(false);
			failedDialogue.SetActive(true);
			StartCoroutine("timeScale");
			show_smallBanner();
			popUpAd_failed();
		}
		boost_counter();
		if (PlayerPrefs.GetInt("col3") == 1)
		{
			GameObject.FindGameObjectWithTag("fingerpoint").GetComponent<BoxCollider>().enabled = false;
		}
	}

	private IEnumerator countScore()
	{
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("scores", score);
	}

	/// <summary>
	/// WaitForSeconds(0) gives up about one frame per step, so this runs for about 50 frames (i
	/// goes 0, 0.4, … while below 20) and then stops time completely.
	/// </summary>
	private IEnumerator timeScale()
	{
		for (float i = 0f; i < 20f; i += 0.4f)
		{
			yield return new WaitForSeconds(0f);
		}
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Same frame delay as timeScale, but it restores normal speed at the end.
	/// </summary>
	private IEnumerator timeScale1()
	{
		for (float i = 0f; i < 20f; i += 0.4f)
		{
			yield return new WaitForSeconds(0f);
		}
		Time.timeScale = 1f;
	}

	private void level_completed()
	{
		// Flags the completion state before the next level is unlocked by scene name.
		isLoadingADShow = true;
		if (data_utility.instance != null)
		{
			data_utility.instance.Unlock_Nextlevel(Application.loadedLevelName);
		}
		gamePlayDialogue.SetActive(false);
		completeDialogue.SetActive(true);
	}

	/// <summary>
	/// Adds cash by scene name, from 5000 for Level1 up to 40000 for Level11; any other scene adds
	/// nothing but still saves and reloads the data.
	/// </summary>
	private void level_reward()
	{
		switch (Application.loadedLevelName)
		{
		case "Level1":
			data_utility.instance.total_cash += 5000;
			break;
		case "Level2":
			data_utility.instance.total_cash += 8000;
			break;
		case "Level3":
			data_utility.instance.total_cash += 12000;
			break;
		case "Level4":
			data_utility.instance.total_cash += 15000;
			break;
		case "Level5":
			data_utility.instance.total_cash += 18000;
			break;
		case "Level6":
			data_utility.instance.total_cash += 20000;
			break;
		case "Level7":
			data_utility.instance.total_cash += 23000;
			break;
		case "Level8":
			data_utility.instance.total_cash += 25000;
			break;
		case "Level9":
			data_utility.instance.total_cash += 30000;
			break;
		case "Level10":
			data_utility.instance.total_cash += 35000;
			break;
		case "Level11":
			data_utility.instance.total_cash += 40000;
			break;
		}
		data_utility.instance.save_data();
		data_utility.instance.load_file();
	}

	/// <summary>
	/// Flips isPause: when this leaves it true the pause panel shows and time stops; when it leaves
	/// it false, the only effects are the Game_Pause status, the stopped countdown and the button
	/// sound.
	/// </summary>
	public void onPauseClick()
	{
		current_Status = GameStatus.Game_Pause;
		isCount_Down = false;
		isPause = !isPause;
		if (isPause)
		{
			pauseDialogue.SetActive(true);
			gamePlayDialogue.SetActive(false);
			completeDialogue.SetActive(false);
			failedDialogue.SetActive(false);
			popUpAd_pause();
			show_smallBanner();
			Time.timeScale = 0f;
		}
		PlaySound.instance.PlayButtonSound();
	}

	public void onResumeClick()
	{
		isCount_Down = true;
		current_Status = GameStatus.Game_Play;
		Time.timeScale = 1f;
		isPause = false;
		pauseDialogue.SetActive(false);
		gamePlayDialogue.SetActive(true);
		completeDialogue.SetActive(false);
		failedDialogue.SetActive(false);
		Hide_smallBanner();
		hide_LargeBanner();
		PlaySound.instance.PlayButtonSound();
	}

	/// <summary>
	/// Shows the loading panel, shows an interstitial after 0.5 s and loads the menu scene after 5
	/// s; time is set to 1 first so these Invoke delays run.
	/// </summary>
	public void onMenuClick()
	{
		StopAllCoroutines();
		Time.timeScale = 1f;
		isLevelShow = true;
		if (loading_panel)
		{
			loading_panel.SetActive(true);
		}
		Invoke("start_loading", 5f);
		Invoke("popUpAd_complete", 0.5f);
		Hide_smallBanner();
		PlaySound.instance.PlayButtonSound();
		StartCoroutine("timeScale1");
	}

	private void start_loading()
	{
		Application.LoadLevel(menuLevelName);
	}

	/// <summary>
	/// Loads the scene at the next build index, so the levels must sit in order in the build list.
	/// </summary>
	public void onNextClick()
	{
		StopAllCoroutines();
		Time.timeScale = 1f;
		isLevelShow = true;
		if (loading_panel)
		{
			loading_panel.SetActive(true);
		}
		Application.LoadLevel(Application.loadedLevel + 1);
		Hide_smallBanner();
		hide_LargeBanner();
		PlaySound.instance.PlayButtonSound();
		StartCoroutine("timeScale1");
	}

	/// <summary>
	/// Coroutines are stopped before reset_all so an earlier freeze coroutine cannot stop time
	/// after the restart.
	/// </summary>
	public void onRestartClick()
	{
		StopAllCoroutines();
		Time.timeScale = 1f;
		reset_all();
		PlaySound.instance.PlayButtonSound();
		StartCoroutine("timeScale1");
	}

	/// <summary>
	/// Resets the statics before reloading the same scene, because static fields survive the scene
	/// load.
	/// </summary>
	public void onReloadLevel()
	{
		Time.timeScale = 1f;
		isPause = false;
		isLevelShow = false;
		isLoadingADShow = false;
		next_level = string.Empty;
		hide_allAds();
		StartCoroutine("timeScale1");
		Application.LoadLevel(Application.loadedLevel);
	}

	public void fbShare()
	{
		Application.OpenURL(string.Empty);
	}

	/// <summary>
	/// Guarded by isRespawn so it runs once per delay window. isRespawnAllTime forces the
	/// free-respawn case. Example: reset_chance 1 shows the Respawn button, 0 shows the video
	/// button, and any other value fails the level.
	/// </summary>
	public void respawn_vehicle()
	{
		if (!isRespawn)
		{
			return;
		}
		isRespawn = false;
		isCount_Down = false;
		current_Status = GameStatus.Halt;
		if (data_utility.instance.isRespawnAllTime)
		{
			reset_chance = 1;
		}
		switch (reset_chance)
		{
		case 0:
			Respawn_dialogue(true);
			respawn_Button.SetActive(false);
			watchVideo_Button.SetActive(true);
			if (watch_video_text)
			{
				watch_video_text.text = "Watch Video To Revive";
			}
			break;
		case 1:
			Respawn_dialogue(true);
			respawn_Button.SetActive(true);
			watchVideo_Button.SetActive(false);
			if (watch_video_text)
			{
				watch_video_text.text = "Respawn";
			}
			break;
		default:
			Respawn_dialogue(false);
			break;
		}
	}

	/// <summary>
	/// isRepositionAllTime pins the count at 2, so each call repositions. A count below 0 or above
	/// 2 goes to the default branch, which fails the level.
	/// </summary>
	public void Reposition_Vehicle()
	{
		repositionChance--;
		if (data_utility.instance.isRepositionAllTime)
		{
			repositionChance = 2;
		}
		switch (repositionChance)
		{
		case 0:
			if (repositionDialogue)
			{
				failedDialogue.SetActive(true);
			}
			current_Status = GameStatus.Game_Failed;
			gamePlayDialogue.SetActive(false);
			// Slow motion while the failure is handled by Update on the next frame.
			Time.timeScale = 0.2f;
			break;
		case 1:
			current_car.GetComponent<RCCCarControllerV2>().resetCarPosition();
			Time.timeScale = 1f;
			break;
		case 2:
			current_car.GetComponent<RCCCarControllerV2>().resetCarPosition();
			Time.timeScale = 1f;
			break;
		default:
			Respawn_dialogue(false);
			break;
		}
	}

	public bool isReposition_dialogue()
	{
		return repositionDialogue.activeInHierarchy;
	}

	/// <summary>
	/// Declining to reposition fails the level; Update then shows the failed panel.
	/// </summary>
	public void hide_RepositionDialogue()
	{
		Time.timeScale = 1f;
		if (repositionDialogue)
		{
			repositionDialogue.SetActive(false);
		}
		current_Status = GameStatus.Game_Failed;
		StopAllCoroutines();
	}

	/// <summary>
	/// Waits about 50 frames (i goes 0, 0.5, … while below 25) before respawn_vehicle may run
	/// again.
	/// </summary>
	private IEnumerator isRespawnDelay()
	{
		for (float i = 0f; i < 25f; i += 0.5f)
		{
			yield return new WaitForSeconds(0f);
		}
		isRespawn = true;
	}

	/// <summary>
	/// Cycles the steering mode 1 → 2 → 3 → 1: buttons, accelerometer, then steering wheel. Case 3
	/// resets the counter to 0 so the next increment returns to 1. control_switch_sprites needs at
	/// least three entries.
	/// </summary>
	public void switch_control()
	{
		vehicle_control_number++;
		switch (vehicle_control_number)
		{
		case 1:
			current_car.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			current_car.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
			control_switch_Button.sprite = control_switch_sprites[0];
			button_bg_image.SetActive(true);
			break;
		case 2:
			current_car.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
			current_car.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
			control_switch_Button.sprite = control_switch_sprites[1];
			button_bg_image.SetActive(false);
			break;
		case 3:
			current_car.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			current_car.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
			vehicle_control_number = 0;
			control_switch_Button.sprite = control_switch_sprites[2];
			button_bg_image.SetActive(false);
			break;
		}
	}

	public void switch_Camera()
	{
		current_car.GetComponent<RCCCarCameraConfig>().switch_current_camera();
	}

	/// <summary>
	/// true opens the revive dialog in the Game_Revive state; false fails the level and clears the
	/// loading text.
	/// </summary>
	public void Respawn_dialogue(bool status)
	{
		StopAllCoroutines();
		if (status)
		{
			current_Status = GameStatus.Game_Revive;
			gamePlayDialogue.SetActive(false);
		}
		else
		{
			current_Status = GameStatus.Game_Failed;
			StopAllCoroutines();
			set_loading_text(loading_text, string.Empty);
		}
		respawnDialogue.SetActive(status);
	}

	/// <summary>
	/// Marks the revive path so the reward callback resets the car at its checkpoint, then requests
	/// a rewarded video.
	/// </summary>
	public void watch_videoTo_Revice()
	{
		StopAllCoroutines();
		set_loading_text(loading_text, string.Empty);
		loading_ = loading_text;
		StartCoroutine("loadingVideo_text");
		StartCoroutine("isRespawnDelay");
		isRespawnCheckPoint = true;
		AdsManager.Instance.ShowRewardedUnityADS();
	}

	/// <summary>
	/// Marks the reposition path and points the loading animation at the reposition dialog's text.
	/// </summary>
	public void watch_videoTo_Reposition()
	{
		isRespawnCheckPoint = false;
		StopCoroutine("loadingVideo_text");
		set_loading_text(loading_text_repo, string.Empty);
		loading_ = loading_text_repo;
		set_loading_text(loading_text, string.Empty);
		StartCoroutine("loadingVideo_text");
		AdsManager.Instance.ShowRewardedUnityADS();
	}

	/// <summary>
	/// Applies the reward for whichever video flow last set isRespawnCheckPoint.
	/// </summary>
	public void grant_Reward_InGamePlay()
	{
		if (isRespawnCheckPoint)
		{
			grant_revive_reward();
		}
		else
		{
			granted_reposition();
		}
	}

	public void grant_revive_reward()
	{
		current_car.GetComponent<RCCCarControllerV2>().resetCar_at_CheckPoint();
		if (loading_)
		{
			loading_.text = string.Empty;
		}
		respawnDialogue.SetActive(false);
		gamePlayDialogue.SetActive(true);
		reset_time();
	}

	public void granted_reposition()
	{
		Time.timeScale = 1f;
		// Gives back one reposition chance, undoing the decrement from Reposition_Vehicle.
		repositionChance++;
		current_car.GetComponent<RCCCarControllerV2>().resetCarPosition();
		repositionDialogue.SetActive(false);
		gamePlayDialogue.SetActive(true);
		if (loading_)
		{
			loading_.text = string.Empty;
		}
		reset_time();
	}

	/// <summary>
	/// Uses up the free respawn, so the next respawn_vehicle offers only the video revive.
	/// </summary>
	public void Revive_chance()
	{
		reset_chance = 0;
		StartCoroutine("isRespawnDelay");
		current_car.GetComponent<RCCCarControllerV2>().resetCar_at_CheckPoint();
		respawnDialogue.SetActive(false);
		gamePlayDialogue.SetActive(true);
		reset_time();
	}

	private void boost_counter()
	{
	}

	private void boost_fill_amount()
	{
	}

	/// <summary>
	/// One step per frame: the dots cycle every three frames, "Video Not Found!" appears at step 37
	/// and the text clears at step 50. At the end it stops every coroutine on this component.
	/// </summary>
	private IEnumerator loadingVideo_text()
	{
		for (float i = 1f; i <= 51f; i += 1f)
		{
			if (i == 1f)
			{
				set_loading_text(loading_, "Loading");
			}
			else if (i == 4f)
			{
				set_loading_text(loading_, "Loading.");
			}
			else if (i == 7f)
			{
				set_loading_text(loading_, "Loading..");
			}
			else if (i == 10f)
			{
				set_loading_text(loading_, "Loading...");
			}
			else if (i == 13f)
			{
				set_loading_text(loading_, "Loading");
			}
			else if (i == 16f)
			{
				set_loading_text(loading_, "Loading.");
			}
			else if (i == 19f)
			{
				set_loading_text(loading_, "Loading..");
			}
			else if (i == 22f)
			{
				set_loading_text(loading_, "Loading...");
			}
			else if (i == 25f)
			{
				set_loading_text(loading_, "Loading");
			}
			else if (i == 28f)
			{
				set_loading_text(loading_, "Loading.");
			}
			else if (i == 31f)
			{
				set_loading_text(loading_, "Loading..");
			}
			else if (i == 34f)
			{
				set_loading_text(loading_, "Loading...");
			}
			else if (i == 37f)
			{
				set_loading_text(loading_, "Video Not Found!");
			}
			else if (i == 50f)
			{
				set_loading_text(loading_, string.Empty);
			}
			yield return new WaitForSeconds(0f);
		}
		StopAllCoroutines();
	}

	/// <summary>
	/// Writes only when the text object is active in the hierarchy, so hidden dialogs keep their
	/// old text.
	/// </summary>
	private void set_loading_text(Text tex, string st)
	{
		if (tex.gameObject.activeInHierarchy)
		{
			tex.text = st;
		}
	}

	/// <summary>
	/// In test mode the test product is bought and item number 3 is recorded to tell it apart;
	/// otherwise the real respawn product is bought.
	/// </summary>
	public void Purchase_RespawnAllTime()
	{
		if (InappPurchases.instance.isTestMode)
		{
			InappPurchases.purchaseItemNo = 3;
			InappPurchases.instance.Purchase(InappPurchases.testId);
		}
		else
		{
			InappPurchases.instance.Purchase(InappPurchases.purchaseRespawnAllTimeId);
		}
	}

	/// <summary>
	/// Saves the permanent respawn flag, then revives at once.
	/// </summary>
	public void PurchasedSuccess_RespawnAllTime()
	{
		data_utility.instance.isRespawnAllTime = true;
		data_utility.instance.save_data();
		Revive_chance();
	}

	/// <summary>
	/// Same as Purchase_RespawnAllTime, but test mode records item number 4 and the real reposition
	/// product is bought otherwise.
	/// </summary>
	public void Purchase_RepositionAllTime()
	{
		if (InappPurchases.instance.isTestMode)
		{
			InappPurchases.purchaseItemNo = 4;
			InappPurchases.instance.Purchase(InappPurchases.testId);
		}
		else
		{
			InappPurchases.instance.Purchase(InappPurchases.purchaseRepositionAllTimeId);
		}
	}

	/// <summary>
	/// Saves the permanent reposition flag and repositions the car, then shows the reposition
	/// dialog again in place of the gameplay panel.
	/// </summary>
	public void PurchasedSuccess_RepositionnAllTime()
	{
		Time.timeScale = 1f;
		data_utility.instance.isRepositionAllTime = true;
		data_utility.instance.save_data();
		current_car.GetComponent<RCCCarControllerV2>().resetCarPosition();
		if (repositionDialogue)
		{
			repositionDialogue.SetActive(true);
		}
		if (gamePlayDialogue)
		{
			gamePlayDialogue.SetActive(false);
		}
	}

	/// <summary>
	/// Saves col3 so the arrow is shown only once, and hides it after 2 s.
	/// </summary>
	public void show_arrow_once()
	{
		PlayerPrefs.SetInt("col3", 1);
		fingerPoint.SetActive(true);
		Invoke("false_arrow_fnc", 2f);
	}

	public void false_arrow_fnc()
	{
		fingerPoint.SetActive(false);
		if (PlayerPrefs.GetInt("col3") == 1)
		{
			GameObject.FindGameObjectWithTag("fingerpoint").GetComponent<BoxCollider>().enabled = false;
		}
	}
}
