/*
 * Run tests drive a single run with host commands. They cover the tutorial's eleven prompted
 * turns, scoring at corners, sections spawning, rising and expiring, the speed ramp, and the
 * slow-down, game-over and top-three flow, checking the ball, HUD and prefs after each step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void ElevenPromptedTurnsFinishTheTutorialAndTheResetWallRestartsTheRun()
	{
		// With no prefs, Tutorial reads as 0, so Play is expected to build the tutorial section.
		Launch();
		Do("wait 1.5", "click PlayButton", "wait 0.1");
		Assert.NotNull(GameObject.Find("Set 0 Tutorial(Clone)"));
		Player ball = Player.player;
		// Even turns are Left and odd turns are Right. Tutorial stays 0 and the pause button stays
		// hidden until the eleventh turn is done.
		for (int turn = 0; turn < 11; turn++)
		{
			string side = turn % 2 == 0 ? "Left" : "Right";
			Do("enter TutorialCollider" + side);
			Assert.True((turn % 2 == 0 ? ball.SwipeLeftTutor : ball.SwiptRightTutor).activeSelf);
			Assert.False(Hud._pauseBtn.activeSelf);
			Assert.Equal(0, Pref("Tutorial"));
			Do("key " + side + "Arrow");
			Assert.False(ball.SwipeLeftTutor.activeSelf || ball.SwiptRightTutor.activeSelf);
		}
		Assert.Equal(1, Pref("Tutorial"));
		Assert.True(Hud._pauseBtn.activeSelf);

		// The reset wall is expected to destroy the old ball, so it tests false, and to make a new
		// live one with the score back at 0.
		Do("hit resettutorial", "wait 0.1");
		Assert.False(ball);
		Assert.True(Player.player);
		Assert.Equal(0, HUD.Score);
		Assert.True(Hud.HudCanvas.activeSelf);
	}

	[Fact]
	public void ATurnInACornerScoresOnceAndSnapsTheBallOntoItsBlock()
	{
		Run();
		Do("wait 0.3", "enter Block");
		// The position is taken from the last Block-tagged collider, and after the turn the ball's
		// z must match it to 3 decimals.
		Vector3 block = Object.FindObjectsOfType<Collider>().Last(c => c.CompareTag("Block")).transform.position;
		Do("enter Corner", "key RightArrow", "wait 0.1");
		Assert.Equal(1, HUD.Score);
		Assert.Equal("1", Hud.ScoreText.text);
		Assert.Equal(1, Pref("userscore"));
		Assert.Equal(block.z, Player.player.transform.position.z, 3);
		// A turn key with no corner entered is expected to add nothing. A swipe in a corner scores
		// just as a key does.
		Do("key LeftArrow", "wait 0.1");
		Assert.Equal(1, HUD.Score);
		Do("enter Corner", "swipe left");
		Assert.Equal(2, HUD.Score);
	}

	[Fact]
	public void EnteringASectionSpawnsTheNextWhichRisesAndGoesTwentySecondsLater()
	{
		Run();
		GameObject first = FirstSection();
		Do("enter " + first.name, "wait 0.1");
		Assert.Equal(first.name, PlayerPrefs.GetString("ObjName"));
		RandomSetGen[] live = Object.FindObjectsOfType<RandomSetGen>();
		Assert.Equal(2, live.Length);
		// Child 3 of the second section starts below y = 0, reaches 0 within 5 s, and the first
		// section is expected to be gone 20 s after it was entered.
		Transform lastBlock = live[1].transform.GetChild(3);
		Assert.True(lastBlock.position.y < 0f);
		Do("wait 5");
		Assert.Equal(0f, lastBlock.position.y);
		Do("wait 15");
		Assert.False(first);
	}

	[Fact]
	public void Set16StaysFortyFiveSecondsAndHoldsTheSpeed()
	{
		Run();
		// Set pattern 16 is instantiated directly. It must still exist at 21 s and be gone by 46
		// s, and the speed stays 6 where a normal run reaches 7 after 10.2 s.
		GameObject set16 = Object.Instantiate(GamePlay.gamePlay.SetPatterns[16]);
		Do("enter Set 16(Clone)", "wait 21");
		Assert.True(set16);
		Assert.Equal(6f, Player.player.MoveSpeed);
		Do("wait 25");
		Assert.False(set16);
	}

	[Fact]
	public void TheBallSpeedsUpEveryTenSecondsUpToFifteen()
	{
		Run();
		Do("wait 10.2");
		Assert.Equal(7f, Player.player.MoveSpeed);
		// Starting at 15, the next ten-second step is expected to leave the speed at 15, so 15 is
		// the ceiling.
		Player.player.MoveSpeed = 15f;
		Do("wait 10.2");
		Assert.Equal(15f, Player.player.MoveSpeed);
	}

	[Fact]
	public void GlowRemoveHidesTheGlowAndTheCollidersEndTheRunWithTheTopThreeAndRank()
	{
		// The stored top three are 9, 4 and 2, and the score is set to 5, so the expected list
		// becomes 9, 5, 4 with 2 dropped. 5 also beats the stored best of 3.
		Run(("HighScore", 3), ("HighScore1", 9), ("HighScore2", 4), ("HighScore3", 2));
		Do("enter glowRemove");
		Assert.False(Player.player.transform.GetChild(6).GetChild(2).gameObject.activeSelf);
		HUD.Score = 5;
		Do("wait 0.1", "hit ReduceBallSpeed");
		Assert.False(Player.player.enabled);
		Assert.Equal(1f, Player.player.MoveSpeed);
		Assert.False(Hud._pauseBtn.activeSelf);
		Transform camera = Camera.main.transform;
		// While the ball slows, the camera's offset from it may drift by at most 0.2 units.
		Vector3 offset = camera.position - Player.player.transform.position;
		Do("wait 0.5");
		Assert.InRange((camera.position - Player.player.transform.position - offset).magnitude, 0f, 0.2f);
		Do("hit GameoverCanvas");
		Assert.False(camera.GetComponent<CameraFollow>().enabled);
		Assert.True(Hud.GameOverCanvas.activeSelf);
		Assert.Equal(" 5", Hud.GameOverHighScoreText.text);
		Do("hit GameOver", "wait 0.1");
		Assert.Equal(new[] { "1. 9", "2. 5", "3. 4" }, new[] { Hud.HighScore1Text.text, Hud.HighScore2Text.text, Hud.HighScore3Text.text });
		Assert.Equal(5, GooglePlayManager.instance.GetLocalPlayerScore("leaderboard_high_score").Score);
		Assert.Equal(" : 6", Hud._playerRankDisplay_txt.text);
		// Once the game is over, the ball must not move at all during the next second.
		Vector3 stopped = Player.player.transform.position;
		Do("wait 1");
		Assert.Equal(stopped, Player.player.transform.position);
	}

	[Fact]
	public void AScoreBelowTheTopThreeLeavesThem()
	{
		// A score of 3 is below the lowest of 9, 8 and 7, so the stored three must stay as they
		// are.
		Run(("HighScore1", 9), ("HighScore2", 8), ("HighScore3", 7));
		HUD.Score = 3;
		GameOver();
		Assert.Equal(new[] { 9, 8, 7 }, new[] { Pref("HighScore1"), Pref("HighScore2"), Pref("HighScore3") });
	}

	[Fact]
	public void TheHighScoreBannerShowsOnceWhenTheStoredBestIsPassed()
	{
		// With a stored best of 0, the first point passes it and shows the banner, which is blank
		// again 1.5 s later. The second point shows no banner but still raises HighScore to 2.
		Run(("HighScore", 0));
		Do("enter Corner", "key RightArrow", "wait 0.1");
		Assert.Equal("HIGH SCORE", Hud.HighScore_Text.text);
		Do("wait 1.5");
		Assert.Equal("", Hud.HighScore_Text.text);
		Do("enter Corner", "key LeftArrow", "wait 0.1");
		Assert.Equal("", Hud.HighScore_Text.text);
		Assert.Equal(2, Pref("HighScore"));
	}

	/// <summary>
	/// Returns the first section in the order that FindObjectsOfType gives.
	/// </summary>
	static GameObject FirstSection() { return Object.FindObjectsOfType<RandomSetGen>()[0].gameObject; }
}
