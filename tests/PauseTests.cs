/*
 * Pause tests run the game with the GameTest helpers and check several things: how a run pauses
 * and resumes, where pausing is refused, how Escape backs out of the menu's screens, and what
 * Home, Restart and Save Me leave behind, including what a continue costs in diamonds.
 */
using UnityEngine;
using Xunit;

public class PauseTests : GameTest
{
	[Fact]
	public void PauseButtonKeysAndBackgroundPauseAndResumeGoesThroughTheGoPanel()
	{
		Run();
		Do("click PauseButton");
		Assert.True(Hud.PauseCanvas.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Do("click ResumeButton");
		// Resume does not restart time on its own. It shows the go panel, and the run only
		// continues once that panel's start is clicked and 0.2 s pass.
		Assert.True(Hud._goPanel.activeSelf);
		Assert.True(Hud.HudCanvas.activeSelf);
		Do("click play321.GameStart", "wait 0.2");
		Assert.False(Hud._goPanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Player.player.enabled);

		// Each of the three triggers, the Escape key, the A key and the app going to the
		// background, must open the pause canvas and set timeScale to 0. The same resume sequence
		// is used after each one.
		foreach (string pause in new[] { "key Escape", "key A", "pause on" })
		{
			Do(pause);
			Assert.True(Hud.PauseCanvas.activeSelf, pause);
			Assert.Equal(0f, Time.timeScale);
			Do("click ResumeButton", "click play321.GameStart", "wait 0.2");
		}
	}

	[Fact]
	public void NoPauseOnTheMenuDuringATutorialPromptOrAfterGameOver()
	{
		Launch(("Tutorial", 1));
		Do("wait 1.5", "key A");
		Assert.False(Hud.PauseCanvas.activeSelf);

		// With no prefs, Tutorial reads as 0, so pressing Play starts the tutorial. Entering its
		// left collider puts a prompt up, and during that prompt neither Escape nor the background
		// may pause.
		Launch();
		Do("wait 1.5", "click PlayButton", "enter TutorialColliderLeft", "key Escape", "pause on");
		Assert.False(Hud.PauseCanvas.activeSelf);

		Run();
		GameOver();
		Do("key A", "pause on");
		Assert.False(Hud.PauseCanvas.activeSelf);
	}

	[Fact]
	public void EscapeClosesTheShopInfoAndTutorialScreensBackToTheMenu()
	{
		Launch();
		Do("wait 1.5");
		foreach (string open in new[] { "click BuyButton", "click InfoButton", "click TutorialButton" })
		{
			Do(open, "key Escape");
			Assert.True(Hud.MenuCanvas.activeSelf, open);
			Assert.False(Hud.BuyScreen.activeSelf || Hud.InfoScreen.activeSelf || Hud.TutorialScreen.activeSelf, open);
			Assert.False(Hud.ExitScreen.activeSelf, open);
		}
		// With every screen closed, Escape on the menu itself is expected to open the exit screen.
		Do("key Escape");
		Assert.True(Hud.ExitScreen.activeSelf);
	}

	[Fact]
	public void HomeReloadsToTheMenuAndRestartStraightIntoARun()
	{
		Run();
		Do("enter Corner", "key RightArrow");
		Home();
		Assert.True(Hud.MenuCanvas.activeSelf);
		Assert.Equal(0, HUD.Score);
		Do("wait 1.5", "click PlayButton", "enter Corner", "key RightArrow");
		Assert.Equal(1, HUD.Score);
		GameOver();
		// Restart is expected to skip the menu and go straight into a new run, with the score at 0
		// and time running.
		Do("click RestartButton", "wait 0.1");
		Assert.False(Hud.MenuCanvas.activeSelf);
		Assert.True(Hud.HudCanvas.activeSelf);
		Assert.Equal(0, HUD.Score);
		Assert.Equal("Player(Clone)", Player.player.name);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Hud.userInfo_Canvas.activeSelf);
		Assert.Equal("Ava", Hud.NextHighScore_Name.text);
	}

	[Fact]
	public void SaveMeContinuesWithTheScoreAndTakesADoublingCostUpTo32()
	{
		Run(("CoinCount", 100));
		string section = Object.FindObjectsOfType<RandomSetGen>()[0].name;
		// One point is scored inside a known section, so the continue can be checked to keep both
		// the score and that section.
		Do("enter " + section, "enter Corner", "key RightArrow");
		GameOver();
		Do("click SaveMeButton", "wait 0.1");
		// The first continue costs 1 diamond (100 to 99), and the stored cost doubles to 2.
		Assert.Equal(99, Pref("CoinCount"));
		Assert.Equal(1, HUD.Score);
		Assert.True(Hud.HudCanvas.activeSelf);
		Assert.Equal(2, Pref("CoinCost"));
		Assert.Equal("Player(Clone)", Player.player.name);
		Assert.Equal(section, Assert.Single(Object.FindObjectsOfType<RandomSetGen>()).name);
		Assert.True(Hud._goPanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Do("click play321.GameStart");
		Assert.Equal(1f, Time.timeScale);

		// The cost is set to 16 and the stored section name is replaced, so the test can check
		// that the continue rebuilds the section named in ObjName.
		PlayerPrefs.SetInt("CoinCost", 16);
		PlayerPrefs.SetString("ObjName", "Set 0 Tutorial(Clone)");
		GameOver();
		Do("click SaveMeButton", "wait 0.1");
		Assert.Equal("Set 0 Tutorial(Clone)", Assert.Single(Object.FindObjectsOfType<RandomSetGen>()).name);
		// 99 minus 16 gives 83, and the cost doubles from 16 to 32.
		Assert.Equal(83, Pref("CoinCount"));
		Assert.Equal(32, Pref("CoinCost"));
		GameOver();
		Do("click SaveMeButton", "wait 0.1");
		// 83 minus 32 gives 51. The cost would double to 64 but is held at 32.
		Assert.Equal(51, Pref("CoinCount"));
		Assert.Equal(32, Pref("CoinCost"));
	}

	[Fact]
	public void SaveMeWithTooFewDiamondsDoesNotContinue()
	{
		// With 0 diamonds, Save Me is expected to leave the game-over canvas up and not set the
		// Restart pref.
		Run(("CoinCount", 0));
		GameOver();
		Do("click SaveMeButton", "wait 0.1");
		Assert.True(Hud.GameOverCanvas.activeSelf);
		Assert.Equal(0, Pref("CoinCount"));
		Assert.Equal(0, Pref("Restart"));
	}
}
