/*
 * Service tests check the game's use of outside services through the host: shop purchases and
 * prices, rewarded videos, interstitial and rate-dialog counts, the leaderboard and sign-in,
 * audio, info and exit screens, links, scheduled reminders, Instagram results, the AdMob client
 * and swipe analytics. Most checks read the prefs or the text the game printed since the test
 * began.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
	[Fact]
	public void TheShopShowsThePricesAndAnUnpaidPurchaseChangesNothing()
	{
		Launch(("CoinCount", 5));
		Do("wait 1.5", "click BuyButton");
		Assert.True(Hud.BuyScreen.activeSelf);
		Assert.Equal(new[] { "$0.99", "$1.99", "$3.99" }, new[] { Hud._2kDiamonds.text, Hud._10kDiamonds.text, Hud._unlockAll.text });
		// No purchase has been approved here, so every buy button is expected to leave the
		// diamonds and the Ads flag unchanged.
		Do("click BuyCoins_3k", "click BuyCoins_10k", "click BuyCoins_UnlockAll", "click Buy_NoAds");
		Assert.Equal(5, Pref("CoinCount"));
		Assert.Equal(0, Pref("Ads"));
		Do("click CloseBuyScreen");
		Assert.False(Hud.BuyScreen.activeSelf);
		Assert.True(Hud.MenuCanvas.activeInHierarchy);
	}

	[Fact]
	public void AnApprovedPurchaseAddsItsDiamondsOrRemovesAds()
	{
		Launch(("CoinCount", 5));
		Do("click BuyButton");
		// Each approval covers one purchase, so it is repeated before every click. The 10k pack
		// adds 5000 each time: 5 becomes 5005, then 10005.
		StoreBilling.ApproveNextPurchase();
		Do("click BuyCoins_10k");
		Assert.Equal(5005, Pref("CoinCount"));
		StoreBilling.ApproveNextPurchase();
		Do("click BuyCoins_10k");
		Assert.Equal(10005, Pref("CoinCount"));
		StoreBilling.ApproveNextPurchase();
		Do("click Buy_NoAds");
		Assert.Equal(1, Pref("Ads"));
	}

	[Fact]
	public void AWatchedVideoAddsTwentyDiamondsAndOfflineSaysSo()
	{
		Launch(("CoinCount", 5));
		// A video closed early gives nothing, and a watched one adds 20 (5 to 25). Offline, the
		// click must not pay and must print the no-internet dialog.
		Do("click BuyButton", "video close", "click IAP_WatchVideo");
		Assert.Equal(5, Pref("CoinCount"));
		Do("video watch", "click IAP_WatchVideo");
		Assert.Equal(25, Pref("CoinCount"));
		Do("net off", "click IAP_WatchVideo");
		Assert.Equal(25, Pref("CoinCount"));
		Assert.Contains("Dialog: No Internet Connection", Printed);
	}

	[Fact]
	public void TheFifthGameOverShowsAnInterstitialAndTheGameOverScreenComesBack()
	{
		// Each pass ends a run and restarts. The interstitial must not show before the fifth game
		// over, and afterwards the counter reads 0. The next game over raises the counter to 1 and
		// leaves the game-over canvas up.
		Run();
		for (int i = 1; i <= 5; i++)
		{
			Assert.DoesNotContain("interstitial shown", Printed);
			GameOver();
			Do("click RestartButton", "wait 0.1");
		}
		Assert.Contains("interstitial shown", Printed);
		Assert.Equal(0, Pref("ShowAdsCount"));
		GameOver();
		Assert.True(Hud.GameOverCanvas.activeSelf);
		Assert.Equal(1, Pref("ShowAdsCount"));
	}

	[Fact]
	public void NoInterstitialOnceAdsAreRemoved()
	{
		// The count is 4, so the next game over would be the fifth. With Ads at 1, no interstitial
		// may show.
		Run(("Ads", 1), ("ShowAdsCount", 4));
		GameOver();
		Assert.DoesNotContain("interstitial shown", Printed);
	}

	[Fact]
	public void TheLeaderboardButtonShowsTheBoardAndTheRivalAboveTheScoreShows()
	{
		Launch(("Tutorial", 1));
		Do("click LeaderBoard");
		Assert.Contains("Leaderboard leaderboard_high_score", Printed);
		// Loading, printing, fetching the next page and printing again must list the top entries
		// in rank order.
		Do("click LoadLeaderboard", "click PrintLB", "click NextGet", "click PrintLB");
		Assert.Contains("1. Eli 150\n2. Dev 75", Printed);
		Do("wait 1.5", "click PlayButton", "wait 0.1");
		// At 20 points, the rival above is expected to be Ben with the shown text 4. At 150, which
		// equals the top entry, there is no one above, so the rival canvas hides.
		HUD.Score = 20;
		Do("enter Corner", "swipe right");
		Assert.Equal("Ben", Hud.NextHighScore_Name.text);
		Assert.Equal("4", Hud.NextHighScore.text);
		Assert.True(Hud.userInfo_Canvas.activeSelf);
		HUD.Score = 150;
		Do("enter Corner", "swipe right");
		Assert.False(Hud.userInfo_Canvas.activeSelf);
	}

	[Fact]
	public void AfterAFailedSignInTheLeaderboardButtonSignsInAgain()
	{
		Run();
		// Going Home while offline reloads the menu with sign-in failed and the leaderboard
		// button's flag set. Back online, that button must sign in before it shows the board.
		Do("net off");
		Home();
		Assert.False(PlayService_LeftRight.playerConnected);
		Assert.True(PlayService_LeftRight.serviceConnected_LeaderboardBtn);
		Do("net on", "click LeaderBoard");
		Assert.True(PlayService_LeftRight.playerConnected);
		Assert.Contains("Leaderboard leaderboard_high_score", Printed);
	}

	[Fact]
	public void TheAudioButtonStopsAndStartsTheMusicAndSwapsTheButtons()
	{
		Launch();
		AudioSource music = GameObject.Find("BGAudio").GetComponent<AudioSource>();
		Do("click AudioButton");
		Assert.False(music.isPlaying);
		Assert.True(Hud.AudioOff.activeSelf && !Hud.AudioOn.activeSelf);
		Do("click AudioButton");
		Assert.True(music.isPlaying);
		Assert.True(Hud.AudioOn.activeSelf && !Hud.AudioOff.activeSelf);
	}

	[Fact]
	public void InfoTutorialAndExitScreensOpenAndCloseAndExitYesQuits()
	{
		// Opening the exit screen stops time and No starts it again. Yes must raise
		// Application.quitting, which the handler records.
		Launch();
		Do("wait 1.5", "click InfoButton");
		Assert.True(Hud.InfoScreen.activeSelf);
		Do("click InfoBackButton", "click TutorialButton");
		Assert.False(Hud.InfoScreen.activeSelf);
		Assert.True(Hud.TutorialScreen.activeSelf);
		Do("click TutorialClostButton", "click ExitButton");
		Assert.False(Hud.TutorialScreen.activeSelf);
		Assert.True(Hud.ExitScreen.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Do("click ExitNoButton");
		Assert.False(Hud.ExitScreen.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Do("click ExitButton");
		bool quit = false;
		Action quitting = () => quit = true;
		Application.quitting += quitting;
		Do("click ExitYesButton");
		Application.quitting -= quitting;
		Assert.True(quit);
	}

	[Fact]
	public void TheLinksOpenTheirAddresses()
	{
		Launch();
		Do("click InfoButton", "click Eula", "click Privacypolicy", "click support", "click Link");
		// The last entry is only a newline. It checks that the Link button opens the bare site
		// address, because Console.WriteLine ends each logged line with a newline.
		foreach (string page in new[] { "eula/", "privacy-policy/", "support/", "\n" })
			Assert.Contains("OpenURL http://games-studio.example/" + page, Printed);
	}

	[Theory]
	[InlineData("rate", 1, true)]
	[InlineData("never", 1, false)]
	[InlineData("later", 0, false)]
	public void TheRateDialogComesAfterTenGameOvers(string answer, int rateMe, bool opensStore)
	{
		// The counter starts at 9 and the answer to the dialog is queued beforehand. The first
		// game over shows no dialog and the second one does. Only a later answer leaves RateMe at
		// 0 and the counter at 1.
		Run(("rateuscount", 9));
		Do("answer " + answer);
		GameOver();
		Assert.DoesNotContain("Rate dialog", Printed);
		Do("click RestartButton", "wait 0.1");
		GameOver();
		Assert.Contains("Rate dialog", Printed);
		Assert.Equal(rateMe, Pref("RateMe"));
		Assert.Equal(opensStore, Printed.Contains("OpenURL market://"));
		Assert.Equal(rateMe == 0 ? 1 : 0, Pref("rateuscount"));
	}

	[Fact]
	public void TheStartCancelsOldRemindersAndSchedulesFourAtTheStoredTime()
	{
		// The stored reminder time is two minutes ahead, so the first of the four reminders falls
		// 60 to 120 s away, and the rest fall 1, 3 and 7 days after it. A time two minutes in the
		// past is expected to move to the next day, just under 86400 s away.
		DateTime soon = DateTime.Now.AddMinutes(2);
		Run(("AppOpen", 1), ("currentHour", soon.Hour), ("currentMinute", soon.Minute));
		Home();
		int[] seconds = AndroidNotificationManager.Instance.Scheduled.Select(n => n.Seconds).ToArray();
		Assert.Equal(4, seconds.Length);
		Assert.InRange(seconds[0], 60, 120);
		Assert.Equal(new[] { 0, 1, 3, 7 }, seconds.Select(s => (s - seconds[0]) / 86400).ToArray());

		DateTime past = DateTime.Now.AddMinutes(-2);
		Launch(("AppOpen", 1), ("currentHour", past.Hour), ("currentMinute", past.Minute));
		Assert.InRange(AndroidNotificationManager.Instance.Scheduled[0].Seconds, 86400 - 180, 86400 - 60);
	}

	[Theory]
	[InlineData(null, InstagramPostResult.RESULT_OK)]
	[InlineData("1", InstagramPostResult.NO_APPLICATION_INSTALLED)]
	[InlineData("2", InstagramPostResult.INTERNAL_EXCEPTION)]
	public void AnInstagramPostReportsItsResult(string failure, InstagramPostResult expected)
	{
		Launch();
		InstagramPostResult? result = null;
		Action<InstagramPostResult> done = r => result = r;
		AndroidInstagramManager.OnPostingCompleteAction += done;
		// With no failure, a real share must report OK. Otherwise, an OnPostFailed message
		// carrying "1" or "2" must map to the matching result.
		if (failure == null) AndroidInstagramManager.Instance.Share(new Texture2D(4, 3), "my score");
		else AndroidInstagramManager.Instance.gameObject.SendMessage("OnPostFailed", failure);
		AndroidInstagramManager.OnPostingCompleteAction -= done;
		Assert.Equal(expected, result);
	}

	[Fact]
	public void TheAdMobClientIsMadeOnceWithTheSettings()
	{
		Launch();
		// Settings made before the first read of Client are used to build the client. A later
		// change to the fill rate must reach neither the same instance nor its value.
		AndroidNativeSettings.instance.Is_Ad_EditorTestingEnabled = true;
		AndroidNativeSettings.instance.Ad_EditorFillRate = 40;
		var client = (AndroidAdMobController)AndroidAdMob.Client;
		Assert.True(client.IsEditorTestingEnabled);
		Assert.Equal(40, client.EditorFillRate);
		AndroidNativeSettings.instance.Ad_EditorFillRate = 90;
		Assert.Same(client, AndroidAdMob.Client);
		Assert.Equal(40, client.EditorFillRate);
	}

	[Fact]
	public void SwipesUpAndDownLogTheirEvents()
	{
		Run();
		// Up and down swipes do not turn the ball, but each must log its analytics event line.
		Do("swipe up", "swipe down");
		Assert.Contains("Flurry event: Swipe Up", Printed);
		Assert.Contains("Flurry event: Swipe Down", Printed);
	}
}
