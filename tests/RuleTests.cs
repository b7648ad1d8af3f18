/*
 * Each test starts a fresh game with Play.Start, drives it with host commands and checks scene
 * objects, the loaded level, the console output and the save file. Calling Play.Start again with
 * the same DataFolder runs the game a second time on the saved data, which is how lasting state is
 * tested. Some tests set data_utility or Game_Manager state by hand between commands to reach a
 * case without playing up to it.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules, branches and error paths that the features rest on.
public class RuleTests
{
	[Fact]
	public void UnreadableSaveFileIsReplacedWithDefaults ()
	{
		Play.Start ();
		data_utility.instance.level7 = 1;
		data_utility.instance.save_data ();
		// A cut-off JSON object cannot be parsed, so the next run must fall back to defaults and
		// write the file anew.
		File.WriteAllText (Path.Combine (Play.DataFolder, "DataFile.dat"), "{\"l7\":");
		Play.Start (Play.DataFolder);
		Assert.Equal (0, data_utility.instance.level7);
		Assert.Equal (1, data_utility.instance.level1);
		Assert.Equal (1, data_utility.instance.music);
		Assert.Contains ("file not readable", Play.Said);
		Assert.Contains ("\"l1\":1", Play.Save);
	}

	[Fact]
	public void PaidUnlocksLastAcrossRuns ()
	{
		Play.Start ();
		// Set after Start, since Start restores the game's static fields, and before any purchase
		// is made.
		InappPurchases.instance = new PaidStore ();
		Play.ToStore ();
		Play.Do ("click Store_Manager PurchaseCars", "key Escape", "wait 1.5", "click Menu_Manager play", "wait 0.7", "click Level_Screen PurchaseAllLevels");
		Play.Start (Play.DataFolder);
		Play.ToLevelSelect ();
		Assert.Null (Play.Find ("UnlockAllLevels"));
		Assert.Null (Play.Find ("Lock12"));
		Play.Do ("click Level_Screen Load_level Level11", "wait 4.1");
		Assert.Null (Play.Find ("PurchaseAllCars"));
		Assert.Null (Play.Find ("Buy"));
	}

	[Fact]
	public void EscapeClosesPanelsAndWaitsForLoading ()
	{
		Play.Start ();
		Play.ToLevelSelect ();
		Play.Do ("wait 2", "click Level_Screen Load_level Level1", "key Escape", "wait 0.6");
		Assert.NotNull (Play.Find ("LevelsDialogue"));
		// 0.6 plus 3.5 makes the same 4.1 seconds that Play.ToStore waits after loading a level,
		// so the Store is open here.
		Play.Do ("wait 3.5", "click Store_Manager add_cash", "key Escape");
		Assert.Null (Play.Find ("RewardedDialogue"));
		Assert.Equal ("Store", Application.loadedLevelName);
		Play.Do ("click Store_Manager Start_level", "key Escape", "wait 3.1");
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingADialogueFailsTheLevel ()
	{
		Play.Start ();
		Play.ToLevel ();
		Play.Do ("click Game_Manager respawn_vehicle", "key Escape");
		Assert.Null (Play.Find ("RespawnDialogue"));
		Assert.NotNull (Play.Find ("FailedDialogue"));
		Play.Do ("click Game_Manager onRestartClick");
		// Shown by hand, without its usual trigger, to check that it too gives way to the failed
		// dialogue after 6.8 seconds.
		Game_Manager.instance.repositionDialogue.SetActive (true);
		Play.Do ("wait 6.8");
		Assert.Null (Play.Find ("RepositionDialogue"));
		Assert.NotNull (Play.Find ("FailedDialogue"));
	}

	[Fact]
	public void CarSpecsDependOnTheLevel ()
	{
		Play.Start ();
		Play.ToLevelSelect ();
		// Set by hand so Level3 can be loaded straight from level select.
		data_utility.instance.level3 = 1;
		Play.Do ("click Level_Screen Load_level Level3", "wait 4.1", "click Store_Manager Start_level", "wait 3.3");
		RCCCarControllerV2 car = Game_Manager.instance.current_car.GetComponent<RCCCarControllerV2> ();
		Assert.Equal (800f, car.engineTorque);
		Assert.Equal (50f, car.maxspeed);
		// Finishing Level3 and choosing next loads Level4, whose car gets other specs.
		Play.Do ("trigger RedCar(Clone) Finish", "click Game_Manager onNextClick", "wait 0.1");
		car = Game_Manager.instance.current_car.GetComponent<RCCCarControllerV2> ();
		Assert.Equal ("Level4", Application.loadedLevelName);
		Assert.Equal (600f, car.engineTorque);
		Assert.Equal (1000f, car.brake);
	}

	[Fact]
	public void NextLevelIsScrolledIntoView ()
	{
		Play.Start ();
		Play.ToLevelSelect ();
		data_utility.instance.level4 = 1;
		Play.Do ("click Level_Screen Load_level Level4", "wait 4.1", "click Store_Manager Start_level", "wait 3.3");
		// Leaving for the menu after finishing Level4 should leave the level list scrolled to the
		// next level.
		Play.Do ("trigger RedCar(Clone) Finish", "click Game_Manager onMenuClick", "wait 5.4");
		Assert.Equal (0.51f, Play.Get<Scrollbar> ("LevelScrollbar").value);
		Assert.Contains ("\"t_C\":15000", Play.Save);
		Assert.DoesNotContain ("Error", Play.Said);
	}
}
