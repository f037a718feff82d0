/*
 * Menu tests launch the game through the GameTest helpers with chosen prefs, then drive it with
 * host commands. They check the menu texts, when the Play button becomes usable, which clicks are
 * refused, that prefs outlive a second start through a file, and what pressing Play sets up. Every
 * test begins with Reset, so no state carries over from an earlier test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuShowsTheBestScoresAndDiamondsAndEnablesPlayOnceTheTitleShows()
	{
		Launch(("HighScore", 42), ("CoinCount", 7), ("HighScore1", 42), ("HighScore2", 30), ("HighScore3", 5));
		Assert.True(Hud.MenuCanvas.activeSelf);
		Assert.False(Hud.HudCanvas.activeSelf);
		Assert.Equal("High Score : 42", Hud._highScore_txt.text);
		Assert.Equal("7", Hud._TotalDiamonds_txt.text);
		Assert.Equal("1. 42", Hud.HighScore1Text.text);
		Assert.Equal("3. 5", Hud.HighScore3Text.text);
		// The Play button is expected to stay disabled until the title has played: it is still off
		// at 0.5 s and on at 1.5 s.
		Assert.False(Hud.playObject.GetComponent<Button>().enabled);
		Do("wait 0.5");
		Assert.False(Hud.playObject.GetComponent<Button>().enabled);
		Do("wait 1");
		Assert.True(Hud.R_Anim.activeSelf);
		Assert.True(Hud.playObject.GetComponent<Button>().enabled);
	}

	[Fact]
	public void AClickReachesOnlyAButtonOnScreenAndEnabled()
	{
		Launch(("Tutorial", 1));
		// This calls Program.Run directly rather than through Do, because Do asserts a null result
		// and this click is expected to be refused with the returned message.
		Assert.Equal("PlayButton is not on screen", Program.Run("click", "PlayButton"));
		Assert.False(Player.player.name == "Player(Clone)");
		Do("wait 1.5", "click PlayButton", "wait 0.1");
		Assert.Equal("Player(Clone)", Player.player.name);
		Assert.Equal("PlayButton is not on screen", Program.Run("click", "PlayButton"));
		Assert.Equal("HomeButton is not on screen", Program.Run("click", "HomeButton"));
		Assert.Single(UnityEngine.Object.FindObjectsOfType<Player>());
	}

	[Fact]
	public void ASecondStartKeepsThePrefsOfTheFirst()
	{
		string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Environment.SetEnvironmentVariable("PLAYER_PREFS", file);
		try
		{
			// Eleven alternating prompts: even i gives Left and odd i gives Right, so the series
			// starts and ends on Left.
			string turns = string.Concat(Enumerable.Range(0, 11).Select(i => i % 2 == 0 ? "enter TutorialColliderLeft\nkey LeftArrow\n" : "enter TutorialColliderRight\nkey RightArrow\n"));
			LaunchThroughMain("wait 1.5\nclick PlayButton\nwait 0.1\n" + turns);
			Assert.Equal(1, Pref("Tutorial"));
			LaunchThroughMain("wait 1.5\nclick PlayButton\nwait 0.1\n");
			Assert.Null(GameObject.Find("Set 0 Tutorial(Clone)"));
			Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<RandomSetGen>());
		}
		finally
		{
			Environment.SetEnvironmentVariable("PLAYER_PREFS", null);
			File.Delete(file);
		}
	}

	/// <summary>
	/// Reset clears the prefs held in memory, so the second launch can only see Tutorial as 1 if
	/// Main reloaded it from the PLAYER_PREFS file.
	/// </summary>
	static void LaunchThroughMain(string input)
	{
		Reset();
		Console.SetIn(new StringReader(input));
		Program.Main();
	}

	[Fact]
	public void PlayRemovesTheDemoAndRollsTheChosenWorldsBallAndLoadsTheLeaderboard()
	{
		Launch(("Tutorial", 1));
		Do("wait 1.5");
		Assert.NotNull(GameObject.Find("Demo Player 2(Clone)"));
		Do("click PlayButton", "wait 0.1");
		Assert.Null(GameObject.Find("Demo Player 2(Clone)"));
		Player ball = Player.player;
		Assert.Equal("Player(Clone)", ball.name);
		// On the rolled ball, child 6 is expected to be active and child 7 inactive.
		Assert.True(ball.transform.GetChild(6).gameObject.activeSelf);
		Assert.False(ball.transform.GetChild(7).gameObject.activeSelf);
		Assert.True(Hud.HudCanvas.activeSelf);
		float z = ball.transform.position.z;
		Do("wait 1");
		// After one second of running, the ball is expected to have moved more than 5 units
		// forward along z.
		Assert.True(ball.transform.position.z > z + 5f);
		Assert.NotNull(DynamicScoreGetter.Instance.GetNxtHighScorerText(0));
	}
}
