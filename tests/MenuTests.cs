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
		Assert.False(Hud.playObject.GetComponent<Button>().enabled);
		Do("wait 0.5");
		Assert.False(Hud.playObject.GetComponent<Button>().enabled);
		Do("wait 1");
		Assert.True(Hud.R_Anim.activeSelf);
		Assert.True(Hud.playObject.GetComponent<Button>().enabled);
	}

	[Fact]
	public void PlayRemovesTheDemoAndRollsTheChosenWorldsBallAndLoadsTheLeaderboard()
	{
		Launch(("Tutorial", 1));
		Do("wait 1");
		Assert.NotNull(GameObject.Find("Demo Player 2(Clone)"));
		Do("click PlayButton", "wait 0.1");
		Assert.Null(GameObject.Find("Demo Player 2(Clone)"));
		Player ball = Player.player;
		Assert.Equal("Player(Clone)", ball.name);
		Assert.True(ball.transform.GetChild(6).gameObject.activeSelf);
		Assert.False(ball.transform.GetChild(7).gameObject.activeSelf);
		Assert.True(Hud.HudCanvas.activeSelf);
		float z = ball.transform.position.z;
		Do("wait 1");
		Assert.True(ball.transform.position.z > z + 5f);
		Assert.NotNull(DynamicScoreGetter.Instance.GetNxtHighScorerText(0));
	}
}
