/*
 * Tests the level-select menu that Scenes builds for LevelsScene, reusing the Open, Output, Count,
 * Find and Active helpers from LevelTests through using static. Each test opens the scene, clicks
 * by sending a method name to LevelsCanvas, which holds LevelsScript, and then checks which panels
 * are active, what is printed and which scene loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LevelTests;

public class MenuTests
{
	static GameObject Menu { get { return Find ("LevelsCanvas"); } }

	static void Click (string method)
	{
		Menu.SendMessage (method);
	}

	[Fact]
	public void ProgressUnlocksLevelsAndRequestsAnAdForEach ()
	{
		// opl 3 unlocks Level1 to Level4, so Lock1 to Lock4, levels[0] to levels[3], are hidden
		// and four interstitial requests are printed, while Lock5 stays shown.
		var requested = Output (() => Open ("LevelsScene", 3));
		Assert.Equal (4, Count (requested, "interstitial requested"));
		Assert.All (Enumerable.Range (1, 4), n => Assert.False (Active ("Lock" + n)));
		Assert.True (Active ("Lock5"));
	}

	[Fact]
	public void NavigationOpensModesSubLevelsAndReturns ()
	{
		Open ("LevelsScene");
		var panels = new [] { "sbublevel1st", "sbublevel2", "sbublevel3", "sbublevel4" };
		Click ("Go");
		Assert.True (Active ("LevelsMode") && !Active ("raceenv"));
		Click ("mode4");
		Assert.Equal (new [] { "sbublevel4" }, panels.Where (Active));
		Assert.False (Active ("LevelsMode"));
		// LastBack goes from the sub-level panels back to the mode list; LBack goes further, back
		// to the race environment.
		Click ("LastBack");
		Assert.True (Active ("LevelsMode"));
		Assert.DoesNotContain (panels, Active);
		Click ("mode4");
		Click ("LBack");
		Assert.True (Active ("raceenv") && Active ("MainMenuCanvas") && Active ("maincam"));
		Assert.False (Active ("LevelsMode"));
		Assert.DoesNotContain (panels, Active);
		Click ("Back");
		Assert.True (Active ("MainMenu") && Active ("MainMenuCanvas"));
		Assert.DoesNotContain (new [] { "Uiroot", "BgGoals", "bgLevels", "raceenv" }, Active);
	}

	[Fact]
	public void PagesTurnRightInTurnAndLeftGoesBackToTheFirst ()
	{
		Open ("LevelsScene");
		var pages = new [] { "st", "nd", "rd" };
		foreach (var expected in new [] { "nd", "rd", "st" }) {
			Click ("right");
			Assert.Equal (new [] { expected }, pages.Where (Active));
		}
		// Here right gives nd and left returns to st; the next right gives nd again, so left
		// restarts the turning from the first page.
		Click ("right");
		Click ("left");
		Assert.Equal (new [] { "st" }, pages.Where (Active));
		Click ("right");
		Assert.Equal (new [] { "nd" }, pages.Where (Active));
	}

	[Fact]
	public void LockedShowsAddPanelAndCrossHidesIt ()
	{
		Open ("LevelsScene");
		Click ("locked");
		Assert.True (Active ("AddPanel"));
		Click ("cross");
		Assert.False (Active ("AddPanel"));
	}

	[Fact]
	public void MoreGamesOpenTheirStoreAddresses ()
	{
		Open ("LevelsScene");
		var opened = Output (() => {
			foreach (var game in new [] { "LoneSniper", "CrocAttack", "BankRobbers", "Jail" })
				Click (game);
		});
		foreach (var id in new [] { "lonesniper", "crocattack", "bankrobbers", "jailbreak" })
			Assert.Contains ("open market://details?id=com.example." + id, opened);
	}

	[Fact]
	public void LevelButtonsShowLoadingAndLoadTheLevelAtTheFrameEnd ()
	{
		Open ("LevelsScene");
		Click ("level1");
		Assert.DoesNotContain (new [] { "SubLevels1", "SubLevels2", "SubLevels3" }, Active);
		Assert.True (Active ("loading") && Active ("Levels"));
		// The click only queues the load, so the scene name changes at the end of the next frame.
		Assert.Equal ("LevelsScene", Application.loadedLevelName);
		Engine.Frame ();
		Assert.Equal ("Level1", Application.loadedLevelName);

		Open ("LevelsScene");
		Click ("level14");
		// Level14 keeps SubLevels1 shown and hides Levels, while Level1 hides every sub-level
		// panel and keeps Levels.
		Assert.True (Active ("loading") && Active ("SubLevels1") && !Active ("Levels"));
		Engine.Frame ();
		Assert.Equal ("Level14", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeInTheMenuLoadsMenuSceneWithAnAd ()
	{
		Open ("LevelsScene");
		// Escape here loads MenuScene, build index 0, and shows an interstitial on the way.
		Assert.Contains ("interstitial shown", Output (() => Engine.Frame (KeyCode.Escape)));
		Assert.Equal ("MenuScene", Application.loadedLevelName);
	}
}
