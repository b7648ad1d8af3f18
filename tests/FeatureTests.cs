/*
 * Plays the game end to end through the Play host. Each test calls Play.Start, most then move to a
 * scene with ToMenu, ToLevelSelect, ToStore or ToLevel, and then feed text commands to Play.Do:
 * wait seconds, click a component's method, press a key, or fire a trigger or collision. Results
 * are read back from the scene with Play.Find and Play.Get, from the saved data text in Play.Save,
 * from logged output in Play.Said and from Engine fields. Purchases made before PaidStore is
 * swapped into InappPurchases.instance unlock nothing.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test per feature of the game, each from the start through the host's scenes and commands.
public class FeatureTests
{
	/// <summary>
	/// The controller is looked up anew on each read, so after a respawn, restart or reload it
	/// comes from whatever car Game_Manager holds at that moment.
	/// </summary>
	static RCCCarControllerV2 Car { get { return Game_Manager.instance.current_car.GetComponent<RCCCarControllerV2> (); } }

	[Fact]
	public void SplashLoadsMenu ()
	{
		// The splash must still show 4.9 s in and must have given way to the menu by 5.1 s, which
		// pins the switch to that 0.2 s window.
		Play.Start ();
		Play.Do ("wait 4.9");
		Assert.Equal ("Splash", Application.loadedLevelName);
		Play.Do ("wait 0.2");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SaveDataKeepsDefaultsAndEveryChange ()
	{
		Play.Start ();
		// These are read before any change, so they check the defaults written on first start: the
		// first car unlocked and the second locked, level 1 open and level 2 closed, and sound and
		// music on.
		Assert.Contains ("\"rC_U\":1,\"yC_U\":0", Play.Save);
		Assert.Contains ("\"l1\":1,\"l2\":0", Play.Save);
		Assert.Contains ("\"sou\":1,\"mus\":1", Play.Save);
		data_utility data = data_utility.instance;
		// DeclaredOnly keeps inherited public fields out, so only the fields declared on
		// data_utility itself are round-tripped.
		FieldInfo[] fields = typeof (data_utility).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		for (int i = 0; i < fields.Length; i++) {
			// Each int field gets its own value, i + 2 (the first field 2, the second 3, and so
			// on), so two keys swapped in the save would load wrong values and fail. Every bool
			// becomes true, the opposite of what the next loop writes.
			fields[i].SetValue (data, fields[i].FieldType == typeof (bool) ? true : i + 2);
		}
		data.save_data ();
		foreach (FieldInfo f in fields) {
			// Every field is cleared before load_file, so any value that passes the check below
			// must have come back from the file.
			f.SetValue (data, f.FieldType == typeof (bool) ? false : 0);
		}
		data.load_file ();
		for (int i = 0; i < fields.Length; i++) {
			Assert.Equal (fields[i].FieldType == typeof (bool) ? true : i + 2, fields[i].GetValue (data));
		}
		// Going back to the menu must keep the same data_utility and must not add a second object
		// of that name.
		Play.ToMenu ();
		Assert.Same (data, data_utility.instance);
		Assert.Single (Engine.objects.FindAll (o => o.name == "data_utility"));
	}

	[Fact]
	public void MenuNavigation ()
	{
		Play.Start ();
		Play.ToLevelSelect ();
		Assert.NotNull (Play.Find ("LevelsDialogue"));
		Assert.Null (Play.Find ("Menu"));
		Play.Do ("wait 2", "click Menu_Manager backToMenu", "wait 0.6");
		Assert.NotNull (Play.Find ("Menu"));
		Assert.Null (Play.Find ("LevelsDialogue"));
		// Escape depends on the screen: on the menu it opens QuitDialogue, and with QuitDialogue
		// open it returns to the menu, as noButton also does.
		Play.Do ("key Escape", "wait 0.6");
		Assert.NotNull (Play.Find ("QuitDialogue"));
		Assert.Null (Play.Find ("Menu"));
		Play.Do ("wait 2", "key Escape", "wait 1");
		Assert.Null (Play.Find ("QuitDialogue"));
		Assert.NotNull (Play.Find ("Menu"));
		Play.Do ("wait 2", "key Escape", "wait 0.6", "wait 2", "click Menu_Manager noButton", "wait 1");
		Assert.Null (Play.Find ("QuitDialogue"));
		Assert.NotNull (Play.Find ("Menu"));
		Play.Do ("click Menu_Manager yesButton");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void SettingsAreAppliedAndSaved ()
	{
		Play.Start ();
		Play.ToMenu ();
		Play.Do ("click Menu_Manager setting");
		Assert.NotNull (Play.Find ("SettingBar"));
		// Turning both off must hide SoundOn, show both Off icons, stop all three audio sources
		// and save sou and mus as 0 at once, with no wait.
		Play.Do ("click Menu_Manager sound false", "click Menu_Manager music false");
		Assert.NotNull (Play.Find ("SoundOff"));
		Assert.Null (Play.Find ("SoundOn"));
		Assert.NotNull (Play.Find ("MusicOff"));
		Assert.False (Play.Get<AudioSource> ("Ambience").isPlaying);
		Assert.False (Play.Get<AudioSource> ("Music").isPlaying);
		Assert.False (Play.Get<AudioSource> ("MenuCar").isPlaying);
		Assert.Contains ("\"sou\":0,\"mus\":0", Play.Save);
		// Sound on restarts the ambience and menu car sources while music stays off, so the two
		// settings act apart.
		Play.Do ("click Menu_Manager sound true");
		Assert.True (Play.Get<AudioSource> ("Ambience").isPlaying);
		Assert.True (Play.Get<AudioSource> ("MenuCar").isPlaying);
		// The dropdown value is set before quality_Setting runs, so the quality level comes from
		// what the dropdown holds. cross_setting then closes the bar and shows the menu.
		Play.Do ("click Dropdown set_value 3", "click Menu_Manager quality_Setting", "click Menu_Manager cross_setting");
		Assert.Equal (3, QualitySettings.GetQualityLevel ());
		Assert.Contains ("\"qs\":3", Play.Save);
		Assert.NotNull (Play.Find ("Menu"));
		Assert.Null (Play.Find ("SettingBar"));

		// Starting again on the same data folder checks that quality 3 and music off load back
		// from the save, and that the dropdown shows the loaded level.
		Play.Start (Play.DataFolder);
		Play.ToMenu ();
		Assert.Equal (3, QualitySettings.GetQualityLevel ());
		Assert.Equal (3, Menu_Manager.instance.quality_dropdown.value);
		Assert.False (Play.Get<AudioSource> ("Music").isPlaying);
	}

	[Fact]
	public void ShareAndLinks ()
	{
		Play.Start ();
		Play.ToMenu ();
		// Together the two clicks must log a share line carrying the store link and an OpenURL
		// line. Which click makes which line is not checked.
		Play.Do ("click Menu_Manager share", "click Menu_Manager fbShare");
		Assert.Contains ("Share: ", Play.Said);
		Assert.Contains (" https://play.google.com/store/apps/details?id=", Play.Said);
		Assert.Contains ("OpenURL: ", Play.Said);
	}

	[Fact]
	public void LevelSelectLoadsOnlyUnlockedLevels ()
	{
		Play.Start ();
		Play.ToLevelSelect ();
		// With default data only level 1 is open, so Lock1 is hidden and Lock2 shown.
		Assert.Null (Play.Find ("Lock1"));
		Assert.NotNull (Play.Find ("Lock2"));
		// Clicking a locked level does nothing: 5 s later there is no loading panel and the menu
		// is still loaded.
		Play.Do ("click Level_Screen Load_level Level2", "wait 5");
		Assert.Null (Play.Find ("LoadingPanel"));
		Assert.Equal ("Menu", Application.loadedLevelName);
		// Level 12, once unlocked by hand, shows a MoreLevelsText notice instead of loading, and
		// the notice is gone within 5 s.
		data_utility.instance.level12 = 1;
		Play.Do ("click Level_Screen Load_level Level12");
		Assert.NotNull (Play.Find ("MoreLevelsText"));
		Play.Do ("wait 1", "wait 4");
		Assert.Null (Play.Find ("MoreLevelsText"));
		Assert.Equal ("Menu", Application.loadedLevelName);
		// An open level shows the loading panel and an interstitial ad within 0.5 s, then the
		// store loads by 4.1 s with the level remembered in Store_Manager.selected_level.
		Play.Do ("click Level_Screen Load_level Level1", "wait 0.5");
		Assert.NotNull (Play.Find ("LoadingPanel"));
		Assert.Contains ("Ad: show interstitial", Play.Said);
		Play.Do ("wait 3.6");
		Assert.Equal ("Store", Application.loadedLevelName);
		Assert.Equal ("Level1", Store_Manager.selected_level);
	}

	[Fact]
	public void UnlockAllLevelsOnlyWhenPaid ()
	{
		Play.Start ();
		Play.ToLevelSelect ();
		Play.Do ("click Level_Screen PurchaseAllLevels");
		Assert.Contains ("Purchase failed", Play.Said);
		Assert.Equal (0, data_utility.instance.level2);
		Assert.NotNull (Play.Find ("UnlockAllLevels"));
		// With PaidStore in place, one purchase must unlock level 12 and save l12, hide its lock
		// and remove the offer.
		InappPurchases.instance = new PaidStore ();
		Play.Do ("click Level_Screen PurchaseAllLevels");
		Assert.Equal (1, data_utility.instance.level12);
		Assert.Contains ("\"l12\":1", Play.Save);
		Assert.Null (Play.Find ("Lock12"));
		Assert.Null (Play.Find ("UnlockAllLevels"));
	}

	[Fact]
	public void GarageBrowsing ()
	{
		Play.Start ();
		Play.ToStore ();
		// The first car shows neither Previous nor Buy, matching rC_U being 1 in the default save.
		Assert.Null (Play.Find ("Previous"));
		Assert.Null (Play.Find ("Buy"));
		Assert.NotNull (Play.Find ("Start"));
		// One step on, the second car shows price 1 and speed 0.5, and within 1 s the camera sits
		// between x 9.9 and 10.
		Play.Do ("click Store_Manager next_button", "wait 1");
		Assert.NotNull (Play.Find ("Previous"));
		Assert.NotNull (Play.Find ("Buy"));
		Assert.Null (Play.Find ("Start"));
		Assert.Equal ("1", Play.Get<Text> ("VehiclePrice").text);
		Assert.Equal (0.5f, Play.Get<Slider> ("SpeedSlider").value);
		Assert.InRange (Play.Find ("Main Camera").transform.position.x, 9.9f, 10f);
		// Eight more steps reach the tenth car, where Next disappears and the speed slider reads
		// 0.9. One step back brings Next back.
		for (int i = 0; i < 8; i++) {
			Play.Do ("click Store_Manager next_button");
		}
		Assert.Null (Play.Find ("Next"));
		Assert.Equal (0.9f, Play.Get<Slider> ("SpeedSlider").value);
		Play.Do ("click Store_Manager previous_button");
		Assert.NotNull (Play.Find ("Next"));
	}

	[Fact]
	public void BuyingACar ()
	{
		Play.Start ();
		Play.ToStore ();
		Play.Do ("click Store_Manager next_button", "click Store_Manager purchase_car");
		// With default cash the price of 1 is not met, so the notice opens and yellowCar stays 0.
		// Escape then closes the notice without leaving the store.
		Assert.NotNull (Play.Find ("NotEnoughCash"));
		Assert.Equal (0, data_utility.instance.yellowCar);
		Play.Do ("key Escape");
		Assert.Null (Play.Find ("NotEnoughCash"));
		// With 5 in hand the price of 1 leaves 4. The save records that, the yellow car as
		// unlocked and current car 1.
		data_utility.instance.total_cash = 5;
		Play.Do ("click Store_Manager purchase_car");
		Assert.Equal ("4", Play.Get<Text> ("TotalCash").text);
		Assert.Contains ("\"yC_U\":1", Play.Save);
		Assert.Contains ("\"c_car\":1,\"t_C\":4", Play.Save);
		Assert.Null (Play.Find ("Buy"));
		Assert.NotNull (Play.Find ("Start"));
		// With no dialogue open, Escape in the store goes back to the menu within 0.1 s.
		Play.Do ("key Escape", "wait 0.1");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void CashForAVideo ()
	{
		Play.Start ();
		Play.ToStore ();
		Play.Do ("click Store_Manager add_cash");
		Assert.NotNull (Play.Find ("RewardedDialogue"));
		// Watching the video must at once raise cash to 1000, save it and close the dialogue.
		Play.Do ("click Store_Manager watch_rewardedVideo_forcash");
		Assert.Equal ("1000", Play.Get<Text> ("TotalCash").text);
		Assert.Contains ("\"t_C\":1000", Play.Save);
		Assert.Null (Play.Find ("RewardedDialogue"));
	}

	[Fact]
	public void UnlockAllCarsOnlyWhenPaid ()
	{
		Play.Start ();
		Play.ToStore ();
		// Without PaidStore the all-cars purchase leaves the yellow car locked and Buy shown. With
		// it, later cars such as BlueCarNew unlock, pacs is saved as true, and both Buy and the
		// offer disappear.
		Play.Do ("click Store_Manager next_button", "click Store_Manager PurchaseCars");
		Assert.Equal (0, data_utility.instance.yellowCar);
		Assert.NotNull (Play.Find ("Buy"));
		InappPurchases.instance = new PaidStore ();
		Play.Do ("click Store_Manager PurchaseCars");
		Assert.Equal (1, data_utility.instance.BlueCarNew);
		Assert.Contains ("\"pacs\":true", Play.Save);
		Assert.Null (Play.Find ("Buy"));
		Assert.Null (Play.Find ("PurchaseAllCars"));
	}

	[Fact]
	public void StartALevelWithTheCurrentCar ()
	{
		Play.Start ();
		Play.ToStore ();
		data_utility.instance.yellowCar = 1;
		Play.Do ("click Store_Manager next_button", "click Store_Manager Start_level");
		Assert.NotNull (Play.Find ("LoadingPanel"));
		// Level1 is loaded by 3.1 s, but the car only appears in the next 0.1 s, at
		// StartCheckPoint, with the yellow car's torque 2500 and top speed 115.
		Play.Do ("wait 3.1");
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.Null (Play.Find ("YellowCar(Clone)"));
		Play.Do ("wait 0.1");
		GameObject car = Play.Find ("YellowCar(Clone)");
		Assert.Equal (Play.Find ("StartCheckPoint").transform.position, car.transform.position);
		Assert.Equal (2500f, car.GetComponent<RCCCarControllerV2> ().engineTorque);
		Assert.Equal (115f, car.GetComponent<RCCCarControllerV2> ().maxspeed);
	}

	[Fact]
	public void PauseAndResume ()
	{
		Play.Start ();
		Play.ToLevel ();
		// Pausing stops time and shows a banner ad. Escape then toggles pause the same way the
		// buttons do.
		Play.Do ("click Game_Manager onPauseClick");
		Assert.NotNull (Play.Find ("PauseDialogue"));
		Assert.Null (Play.Find ("GamePlay"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("Ad: show banner", Play.Said);
		Play.Do ("click Game_Manager onResumeClick");
		Assert.Equal (1f, Time.timeScale);
		Assert.NotNull (Play.Find ("GamePlay"));
		Play.Do ("key Escape");
		Assert.NotNull (Play.Find ("PauseDialogue"));
		Assert.Equal (0f, Time.timeScale);
		Play.Do ("key Escape");
		Assert.Null (Play.Find ("PauseDialogue"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void FinishALevel ()
	{
		Play.Start ();
		Play.ToLevel ();
		// The trigger is fired on the car object itself. Finishing level 1 opens level 2 and
		// brings saved cash to 5000.
		Play.Do ("trigger RedCar(Clone) Finish");
		Assert.NotNull (Play.Find ("CompleteDialogue"));
		Assert.Equal (1, data_utility.instance.level2);
		Assert.Contains ("\"t_C\":5000", Play.Save);
		// With loading_panel cleared, onNextClick must still load Level2 within 2.2 s, and the
		// check on Error at the end shows nothing was logged as an error.
		Game_Manager.instance.loading_panel = null;
		Play.Do ("wait 2", "click Game_Manager onNextClick", "wait 0.2");
		Assert.Equal ("Level2", Application.loadedLevelName);
		// Finishing level 2 takes saved cash from 5000 to 13000, 8000 more, and opens level 3.
		Play.Do ("trigger RedCar(Clone) Finish");
		Assert.Contains ("\"l3\":1", Play.Save);
		Assert.Contains ("\"t_C\":13000", Play.Save);
		// The menu loads between 4.9 s and 5.4 s after onMenuClick, on the level list and with
		// level 3 unlocked.
		Play.Do ("wait 2", "click Game_Manager onMenuClick", "wait 4.9");
		Assert.Equal ("Level2", Application.loadedLevelName);
		Play.Do ("wait 0.5");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.NotNull (Play.Find ("LevelsDialogue"));
		Assert.Null (Play.Find ("Lock3"));
		Assert.DoesNotContain ("Error", Play.Said);
	}

	[Fact]
	public void TimerRunsOutAndFails ()
	{
		Play.Start ();
		Play.ToLevel ();
		// The clock shows 4:59 on arrival. After 259 s more it reads 0:40 (299 − 259), and by then
		// the Main Camera audio pitch is 1.5.
		Assert.Equal ("4:59", Play.Get<Text> ("timer_text").text);
		Play.Do ("wait 259");
		Assert.Equal ("0:40", Play.Get<Text> ("timer_text").text);
		Assert.Equal (1.5f, Play.Get<AudioSource> ("Main Camera").pitch);
		Assert.Null (Play.Find ("FailedDialogue"));
		// 41.5 s more takes the clock past zero, so the failed dialogue replaces gameplay.
		Play.Do ("wait 41.5");
		Assert.NotNull (Play.Find ("FailedDialogue"));
		Assert.Null (Play.Find ("GamePlay"));
	}

	[Fact]
	public void RestartAndReload ()
	{
		Play.Start ();
		Play.ToLevel ();
		// After the checkpoint trigger the respawn lands at x 100. Restart then puts the car back
		// at x 0, resets the clock to 5:00 and closes the respawn dialogue.
		Play.Do ("wait 10", "trigger CarBody Checkpoint", "click Game_Manager respawn_vehicle", "click Game_Manager Revive_chance");
		Assert.Equal (100f, Car.transform.position.x);
		Play.Do ("click Game_Manager respawn_vehicle", "click Game_Manager onRestartClick");
		Assert.Equal (0f, Car.transform.position.x);
		Assert.Equal ("5:00", Play.Get<Text> ("timer_text").text);
		Assert.Null (Play.Find ("RespawnDialogue"));
		Assert.NotNull (Play.Find ("GamePlay"));
		Game_Manager before = Game_Manager.instance;
		// Reloading must build the level afresh, so Game_Manager.instance becomes a new object.
		Play.Do ("click Game_Manager onReloadLevel");
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.NotSame (before, Game_Manager.instance);
	}

	[Fact]
	public void CheckpointsAndRespawn ()
	{
		Play.Start ();
		Play.ToLevel ();
		// The car's spawn and reposition points follow the last trigger of each kind.
		Play.Do ("trigger CarBody Checkpoint", "trigger CarBody RepositionCheckpoint");
		Assert.Equal ("Checkpoint", Car.spawn_point.name);
		Assert.Equal ("RepositionCheckpoint", Car.reposition_point.name);
		// The first respawn offers RespawnButton rather than the video. Using it through
		// Revive_chance puts the car at x 100 and closes the dialogue.
		Play.Do ("click Game_Manager respawn_vehicle");
		Assert.NotNull (Play.Find ("RespawnButton"));
		Assert.Null (Play.Find ("WatchVideoButton"));
		Play.Do ("click Game_Manager Revive_chance", "click Game_Manager respawn_vehicle");
		Assert.Equal (100f, Car.transform.position.x);
		Assert.Null (Play.Find ("RespawnDialogue"));
		// The second respawn offers only the video. Watching it moves the car from x 130 back to
		// the checkpoint at x 100.
		Play.Do ("wait 1", "click Game_Manager respawn_vehicle");
		Assert.NotNull (Play.Find ("WatchVideoButton"));
		Assert.Equal ("Watch Video To Revive", Play.Get<Text> ("WatchVideoText").text);
		Car.transform.position = new Vector3 (130f, 0f, 0f);
		Play.Do ("click Game_Manager watch_videoTo_Revice");
		Assert.Equal (100f, Car.transform.position.x);
		Assert.Null (Play.Find ("RespawnDialogue"));
		// Left alone, the respawn dialogue stays open for 6.5 s and gives way to the failed
		// dialogue by 6.8 s.
		Play.Do ("wait 1", "click Game_Manager respawn_vehicle", "wait 6.5");
		Assert.NotNull (Play.Find ("RespawnDialogue"));
		Play.Do ("wait 0.3");
		Assert.Null (Play.Find ("RespawnDialogue"));
		Assert.NotNull (Play.Find ("FailedDialogue"));
	}

	[Fact]
	public void RepositionTwiceThenFail ()
	{
		Play.Start ();
		Play.ToLevel ();
		// Repositioning moves the car to the reposition point at x 150.
		Play.Do ("trigger CarBody RepositionCheckpoint", "click Game_Manager Reposition_Vehicle");
		Assert.Equal (150f, Car.transform.position.x);
		// Three repositions, with one video between them, do not fail. The fourth leaves the car
		// where it was put, at x 0, and fails the level, and 0.1 s later the countdown has
		// stopped.
		Play.Do ("click Game_Manager watch_videoTo_Reposition", "click Game_Manager Reposition_Vehicle", "click Game_Manager Reposition_Vehicle");
		Assert.Null (Play.Find ("FailedDialogue"));
		Car.transform.position = new Vector3 ();
		Play.Do ("click Game_Manager Reposition_Vehicle");
		Assert.Equal (0f, Car.transform.position.x);
		Assert.NotNull (Play.Find ("FailedDialogue"));
		Assert.Null (Play.Find ("GamePlay"));
		Play.Do ("wait 0.1");
		Assert.False (Game_Manager.instance.isCount_Down);
	}

	[Fact]
	public void RespawnAndRepositionForAllTime ()
	{
		Play.Start ();
		Play.ToLevel ();
		// Both all-time purchases fail with the default store and leave their flags false.
		Play.Do ("click Game_Manager Purchase_RespawnAllTime", "click Game_Manager Purchase_RepositionAllTime");
		Assert.False (data_utility.instance.isRespawnAllTime);
		Assert.False (data_utility.instance.isRepositionAllTime);
		InappPurchases.instance = new PaidStore ();
		Play.Do ("click Game_Manager Purchase_RespawnAllTime");
		Assert.Contains ("\"res\":true", Play.Save);
		// With res bought, a later respawn still offers RespawnButton.
		Play.Do ("wait 1", "click Game_Manager respawn_vehicle");
		Assert.NotNull (Play.Find ("RespawnButton"));
		Play.Do ("click Game_Manager Revive_chance", "click Game_Manager Purchase_RepositionAllTime", "click Game_Manager onResumeClick");
		Assert.Contains ("\"rep\":true", Play.Save);
		// With rep bought, four repositions in a row do not fail the level.
		for (int i = 0; i < 4; i++) {
			Play.Do ("click Game_Manager Reposition_Vehicle");
		}
		Assert.Null (Play.Find ("FailedDialogue"));
	}

	[Fact]
	public void ControlsAndCamera ()
	{
		Play.Start ();
		Play.ToLevel ();
		// Each switch_control click moves from touch to tilt to wheel and back to touch. Tilt
		// hides the ButtonBg pad and touch shows it again.
		Play.Do ("click Game_Manager switch_control");
		Assert.Equal ("tilt", Play.Get<Image> ("ControlSwitch").sprite.name);
		Assert.True (Car.useAccelerometerForSteer);
		Assert.Null (Play.Find ("ButtonBg"));
		Play.Do ("click Game_Manager switch_control");
		Assert.Equal ("wheel", Play.Get<Image> ("ControlSwitch").sprite.name);
		Assert.True (Car.steeringWheelControl);
		Play.Do ("click Game_Manager switch_control");
		Assert.Equal ("touch", Play.Get<Image> ("ControlSwitch").sprite.name);
		Assert.False (Car.steeringWheelControl || Car.useAccelerometerForSteer);
		Assert.NotNull (Play.Find ("ButtonBg"));
		// switch_Camera swaps the chase camera for the top camera.
		Play.Do ("click Game_Manager switch_Camera");
		Assert.NotNull (Play.Find ("TopCamera"));
		Assert.Null (Play.Find ("ChaseCamera"));
	}

	[Fact]
	public void LevelProps ()
	{
		Play.Start ();
		Play.ToLevel ();
		Transform platform = Play.Find ("FallPlatform").transform;
		// Fires each prop's trigger or collision, then waits 0.5 s. By then the props appear, the
		// platform has dropped below 0, the truck has stopped left of 0, the windmill has turned
		// and hit particles have spawned.
		Play.Do ("trigger RedCar(Clone) EnvironmentTrigger", "collide RedCar(Clone) FallPlatform", "collide PushedTruck WorldBounds", "collide RedCar(Clone) Ground", "wait 0.5");
		Assert.NotNull (Play.Find ("UpcomingProps"));
		Assert.True (platform.position.y < 0f);
		Assert.NotNull (Play.Find ("TruckStopped"));
		float truck = Play.Find ("PushedTruck").transform.position.x;
		Assert.True (truck < 0f);
		Assert.NotEqual (Quaternion.identity, Play.Find ("Windmill").transform.rotation);
		Assert.NotNull (Play.Find ("HitParticles(Clone)"));
		Play.Do ("click boost_effect boost_enable true");
		Assert.NotNull (Play.Find ("BoostParticles"));
		Play.Do ("click Game_Manager show_arrow_once");
		Assert.NotNull (Play.Find ("FingerArrow"));
		// The 110 samples, 0.02 s apart, cover 2.2 s of the pulse, and its scale must swing by 0.2
		// to 0.5 in that time.
		float smallest = 2f, largest = 0f;
		for (int i = 0; i < 110; i++) {
			Play.Do ("wait 0.02");
			smallest = System.Math.Min (smallest, Play.Find ("PulseButton").transform.localScale.x);
			largest = System.Math.Max (largest, Play.Find ("PulseButton").transform.localScale.x);
		}
		Assert.InRange (largest - smallest, 0.2f, 0.5f);
		// Revive_chance resets the props: the platform goes back to (50, 0, 0), the truck stays
		// where it stopped, hit particles and the arrow are removed, and the finger trigger is
		// off, which must still hold after a reload.
		Play.Do ("click Game_Manager Revive_chance");
		Assert.Equal (new Vector3 (50f, 0f, 0f), platform.position);
		Assert.Equal (truck, Play.Find ("PushedTruck").transform.position.x);
		Assert.DoesNotContain (Engine.objects, o => o.name == "HitParticles(Clone)");
		Assert.Null (Play.Find ("FingerArrow"));
		Assert.False (Play.Get<BoxCollider> ("FingerTrigger").enabled);
		Play.Do ("click Game_Manager onReloadLevel", "wait 0.1");
		Assert.False (Play.Get<BoxCollider> ("FingerTrigger").enabled);
	}

	[Fact]
	public void SoundsFollowTheSetting ()
	{
		Play.Start ();
		Play.ToMenu ();
		Play.Do ("click Menu_Manager more", "click PlaySound play_boost_sound");
		Assert.Contains ("Sound: button_click", Play.Said);
		Assert.Equal (1f, Play.Get<AudioSource> ("PlaySound").volume);
		Play.Do ("click PlaySound off_boost_sound", "click Menu_Manager sound false");
		// Clearing the captured output lets the next check see only what is printed with sound
		// off.
		Play.Output.GetStringBuilder ().Clear ();
		Play.Do ("click Menu_Manager more", "click PlaySound play_boost_sound");
		Assert.DoesNotContain ("Sound:", Play.Said);
		Assert.Equal (0f, Play.Get<AudioSource> ("PlaySound").volume);
		// This PlaySound is built by hand, with a null in both source arrays and its own source at
		// 0. It checks that play_boost_sound copes with the empty slot and turns its own volume up
		// to 1 once sound is back on.
		PlaySound slots = new GameObject ("Slots").AddComponent<PlaySound> ();
		slots.gameObject.AddComponent<AudioSource> ().volume = 0f;
		slots.awakeAudioSources = slots.awakeSoundSources = new AudioSource[] { null };
		Play.Do ("click Menu_Manager music false", "wait 0.1", "click Menu_Manager sound true");
		slots.play_boost_sound ();
		Assert.Equal (1f, slots.GetComponent<AudioSource> ().volume);
		// The AudioSetting toggles store 0 under SFX and BackgroundSound in PlayerPrefs.
		Play.Do ("click AudioSetting ToggleSaveSoundEffectsSettings", "click AudioSetting ToggleSaveBackgroundSoundSettings");
		Assert.Equal (0, PlayerPrefs.GetInt ("SFX"));
		Assert.Equal (0, PlayerPrefs.GetInt ("BackgroundSound"));
	}
}
