// The game's scenes in build order, each a builder that creates the objects, names, tags and
// inspector values that the scripts look up. Art and sounds are blank placeholders with a name.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	static string[] cars = { "RedCar", "YellowCar", "GreenCar", "BlueCar", "HammerGrey", "HammerGreen", "GoldenCar", "WhiteCar", "RedCarNew", "BlueCarNew" };

	public static void Register ()
	{
		Engine.AddScene ("Splash", Splash);
		Engine.AddScene ("Menu", Menu);
		Engine.AddScene ("Store", Store);
		for (int i = 1; i <= 12; i++) {
			Engine.AddScene ("Level" + i, Level);
		}
	}

	static GameObject Make (string name, Transform parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject o = new GameObject (name) { tag = tag };
		o.transform.parent = parent;
		o.SetActive (active);
		return o;
	}

	static Text Label (string name, Transform parent, string text = "")
	{
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static GameObject Panel (string name, Transform parent, string clip, bool active = true)
	{
		GameObject panel = Make (name, parent, active);
		panel.AddComponent<Animation> ().AddClip (new AnimationClip { name = clip, length = 0.5f }, clip);
		return panel;
	}

	static AudioSource Source (GameObject o, string clip)
	{
		AudioSource source = o.AddComponent<AudioSource> ();
		source.clip = new AudioClip { name = clip };
		return source;
	}

	// The camera, with the button sounds and the music that every scene after Splash plays.
	static GameObject Sounds ()
	{
		GameObject camera = Make ("Main Camera", null, true, "MainCamera");
		PlaySound sound = Make ("PlaySound").AddComponent<PlaySound> ();
		sound.audio_listner_camera = camera.AddComponent<Camera> ();
		Source (camera, "camera");
		Source (sound.gameObject, "nos").volume = 0f;
		sound.buttonClickSound = new AudioClip { name = "button_click" };
		sound.buttonOneSound = new AudioClip { name = "button_one" };
		sound.buttonTwoSound = new AudioClip { name = "button_two" };
		sound.buttonThreeSound = new AudioClip { name = "button_three" };
		sound.buttonWhooshSound = new AudioClip { name = "button_whoosh" };
		sound.buttonWrongWaySound = new AudioClip { name = "button_wrong_way" };
		sound.buttonStatAnimationSound = new AudioClip { name = "button_stat_animation" };
		sound.buttonNosPickUpSound = new AudioClip { name = "button_nos_pick_up" };
		sound.awakeAudioSources = new[] { Source (Make ("Music"), "music") };
		sound.awakeSoundSources = new[] { Source (Make ("Ambience"), "ambience") };
		return camera;
	}

	static void Splash ()
	{
		Make ("data_utility").AddComponent<data_utility> ();
		Load_level load = Make ("Splash").AddComponent<Load_level> ();
		load.loading_slider = Make ("LoadingSlider", load.transform).AddComponent<Slider> ();
	}

	static void Menu ()
	{
		Make ("data_utility").AddComponent<data_utility> ();
		Sounds ();
		Menu_Manager menu = Make ("Menu_Manager").AddComponent<Menu_Manager> ();
		menu.gameObject.AddComponent<AudioSetting> ();
		Transform canvas = Make ("Canvas").transform;
		menu.menu = Panel ("Menu", canvas, "menu");
		menu.remove_Ads_obj = Make ("RemoveAds", menu.menu.transform);
		menu.quitDialogue = Panel ("QuitDialogue", canvas, "quit_panel", false);
		menu.settingDialogue = Make ("SettingDialogue", canvas, false);
		menu.settingBar = Make ("SettingBar", canvas, false);
		menu.soundOn = Make ("SoundOn", menu.settingBar.transform);
		menu.soundOff = Make ("SoundOff", menu.settingBar.transform);
		menu.musicOn = Make ("MusicOn", menu.settingBar.transform);
		menu.musicOff = Make ("MusicOff", menu.settingBar.transform);
		menu.quality_dropdown = Make ("QualityDropdown", menu.settingBar.transform).AddComponent<Dropdown> ();
		menu.loading_panel = Make ("LoadingPanel", canvas, false);
		menu.car = Make ("MenuCar");
		menu.car.AddComponent<RCCCarControllerV2> ();
		Source (menu.car, "engine").Play ();

		menu.levelsDialogue = Panel ("LevelsDialogue", canvas, "levels");
		Transform levels = menu.levelsDialogue.transform;
		Level_Screen screen = menu.levelsDialogue.AddComponent<Level_Screen> ();
		screen.locked_level = new GameObject[12];
		screen._levels = new GameObject[12];
		for (int i = 0; i < 12; i++) {
			screen._levels[i] = Make ("Level" + (i + 1), levels);
			screen.locked_level[i] = Make ("Lock" + (i + 1), screen._levels[i].transform);
		}
		screen.loadingPanel = menu.loading_panel;
		screen.more_levels_text = Label ("MoreLevelsText", levels, "More levels coming soon").gameObject;
		screen.more_levels_text.SetActive (false);
		screen.Unlock_Alllevel_Obj = Make ("UnlockAllLevels", levels);
		screen.level_scrollbar = Make ("LevelScrollbar", levels).AddComponent<Scrollbar> ();
	}

	static void Store ()
	{
		GameObject camera = Sounds ();
		Store_Manager store = Make ("Store_Manager").AddComponent<Store_Manager> ();
		store.sc2D = camera.AddComponent<SmoothCamera2D> ();
		store.all_vehicles = new GameObject[cars.Length];
		for (int i = 0; i < cars.Length; i++) {
			store.all_vehicles[i] = Make (cars[i]);
			store.all_vehicles[i].transform.position = new Vector3 (i * 10f, 0f, 0f);
		}
		Transform canvas = Make ("Canvas").transform;
		store.next = Make ("Next", canvas);
		store.previous = Make ("Previous", canvas);
		store.buy = Make ("Buy", canvas);
		store.start = Make ("Start", canvas);
		store.total_cash = Label ("TotalCash", canvas);
		store.vehicle_price = Label ("VehiclePrice", Make ("PriceTag", canvas).transform);
		store.speed_slider = Make ("SpeedSlider", canvas).AddComponent<Slider> ();
		store.brake_slider = Make ("BrakeSlider", canvas).AddComponent<Slider> ();
		store.engine_torque = Make ("EngineTorqueSlider", canvas).AddComponent<Slider> ();
		store.purchase_AllCars_Obj = Make ("PurchaseAllCars", canvas);
		store.rewarded_dialogue = Make ("RewardedDialogue", canvas, false);
		store.loading_text_1 = Label ("LoadingText1", store.rewarded_dialogue.transform);
		store.notEnough_cashPanel = Make ("NotEnoughCash", canvas, false);
		store.loading_text_2 = Label ("LoadingText2", store.notEnough_cashPanel.transform);
		store.loading_panel = Make ("LoadingPanel", canvas, false);
	}

	// A car as the levels hold it: inactive, tagged "Player", with a child collider for checkpoints.
	static GameObject Car (string name, GameObject hitParticles)
	{
		GameObject car = Make (name, null, false, "Player");
		car.AddComponent<BoxCollider> ();
		car.AddComponent<Rigidbody> ().useGravity = false;
		car.AddComponent<Animator> ();
		Source (car, "engine");
		car.AddComponent<RCCCarControllerV2> ();
		car.AddComponent<RCCCarCameraConfig> ().cameras = new[] { Make ("ChaseCamera", car.transform), Make ("TopCamera", car.transform, false), Make ("HoodCamera", car.transform, false) };
		car.AddComponent<CarRayControl> ().hitParticlePrefab = hitParticles;
		Make ("CarBody", car.transform, true, "PlayerCollider").AddComponent<BoxCollider> ();
		return car;
	}

	static checkpoint Checkpoint (string name, float x, bool isReposition)
	{
		checkpoint check = Make (name).AddComponent<checkpoint> ();
		check.gameObject.AddComponent<BoxCollider> ();
		check.transform.position = new Vector3 (x, 0f, 0f);
		check.near_Checkpoint = check.transform;
		check.isReposition = isReposition;
		return check;
	}

	static void Level ()
	{
		Sounds ();
		Game_Manager game = Make ("Game_Manager").AddComponent<Game_Manager> ();
		Make ("Timer").AddComponent<Timer> ();
		Transform canvas = Make ("Canvas").transform;
		game.gamePlayDialogue = Make ("GamePlay", canvas);
		Transform play = game.gamePlayDialogue.transform;
		game.control_switch_sprites = new[] { new Sprite { name = "touch" }, new Sprite { name = "tilt" }, new Sprite { name = "wheel" } };
		game.control_switch_Button = Make ("ControlSwitch", play).AddComponent<Image> ();
		game.control_switch_Button.sprite = game.control_switch_sprites[0];
		game.button_bg_image = Make ("ButtonBg", play);
		Label ("timer_text", play);
		Make ("PulseButton", play).AddComponent<animate_btn> ();
		boost_effect boost = Make ("BoostButton", play).AddComponent<boost_effect> ();
		boost.boost_particles = Make ("BoostParticles", boost.transform, false);
		game.pauseDialogue = Make ("PauseDialogue", canvas, false);
		game.completeDialogue = Make ("CompleteDialogue", canvas, false);
		game.failedDialogue = Make ("FailedDialogue", canvas, false);
		game.respawnDialogue = Make ("RespawnDialogue", canvas, false);
		Transform respawn = game.respawnDialogue.transform;
		game.respawn_Button = Make ("RespawnButton", respawn);
		game.watchVideo_Button = Make ("WatchVideoButton", respawn);
		game.watch_video_text = Label ("WatchVideoText", respawn);
		game.loading_text = Label ("LoadingText", respawn);
		Make ("RespawnTimer", respawn).AddComponent<Image> ().gameObject.AddComponent<fade_out> ();
		game.repositionDialogue = Make ("RepositionDialogue", canvas, false);
		game.loading_text_repo = Label ("LoadingTextRepo", game.repositionDialogue.transform);
		Make ("RepositionTimer", game.repositionDialogue.transform).AddComponent<Image> ().gameObject.AddComponent<fade_out> ();
		game.loading_panel = Make ("LoadingPanel", canvas, false);
		game.fingerPoint = Make ("FingerArrow", canvas, false);

		game.startPoint = Make ("StartCheckPoint").transform;
		GameObject hitParticles = Make ("HitParticles");
		game.all_vehicles = new GameObject[cars.Length];
		for (int i = 0; i < cars.Length; i++) {
			game.all_vehicles[i] = Car (cars[i], hitParticles);
		}
		Checkpoint ("Checkpoint", 100f, false);
		Checkpoint ("RepositionCheckpoint", 150f, true);
		Make ("FingerTrigger", null, true, "fingerpoint").AddComponent<BoxCollider> ();
		Make ("Ground").AddComponent<BoxCollider> ();

		environment_activator activator = Make ("EnvironmentTrigger").AddComponent<environment_activator> ();
		activator.gameObject.AddComponent<BoxCollider> ();
		activator.upcoming_objects = Make ("UpcomingProps", null, false);
		rigid_fall platform = Make ("FallPlatform").AddComponent<rigid_fall> ();
		platform.transform.localPosition = new Vector3 (50f, 0f, 0f);
		platform.x = 50f;
		platform.gameObject.AddComponent<BoxCollider> ();
		Rigidbody platformBody = platform.gameObject.AddComponent<Rigidbody> ();
		platformBody.useGravity = false;
		platformBody.constraints = RigidbodyConstraints.FreezeAll;
		Make ("FallPlatforms").AddComponent<reset_rigid_positions> ().fall_objs = new[] { platform.gameObject };
		moveVehicleFWD pusher = Make ("PushedTruck").AddComponent<moveVehicleFWD> ();
		pusher.gameObject.AddComponent<Rigidbody> ();
		pusher.gameObject.AddComponent<BoxCollider> ();
		pusher.enable_obj = Make ("TruckStopped", null, false);
		Make ("WorldBounds", null, true, "WorldBounds").AddComponent<BoxCollider> ();
		rotate_ windmill = Make ("Windmill").AddComponent<rotate_> ();
		windmill.y = 45f;
		Make ("Props").AddComponent<MeshCombiner> ();
		Make ("Finish").AddComponent<finish_line> ().gameObject.AddComponent<BoxCollider> ();
	}
}
