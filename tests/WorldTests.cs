/*
 * Tests for the world-select menu and gameplay unlocks, written as harness commands (click, wait,
 * enter, swipe) followed by checks on PlayerPrefs and HUD objects. Menu and Run start the game
 * with preset preference pairs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : GameTest
{
	static void Menu(params (string key, int value)[] prefs)
	{
		// Starts with the given preference pairs, then waits 1.5 before the test's first command.
		Launch(prefs);
		Do("wait 1.5");
	}

	[Fact]
	public void NextOnALockedWorldShowsItsPricesAndPreviousBringsPlayBack()
	{
		Menu();
		Do("click NextButton");
		Assert.False(Hud.playObject.activeSelf);
		Assert.True(Hud.UnlockObject.activeSelf);
		Assert.Equal("500", Hud.scoreText_Unlock.text);
		Assert.Equal("400", Hud.diamondText_Unlock.text);
		Do("click NextButton");
		Assert.Equal("1000", Hud.diamondText_Unlock.text);
		// Two Previous clicks step back from the second locked world to the first, which is
		// playable.
		Do("click PreviousButton", "click PreviousButton");
		Assert.Equal(0, Pref("TextureNo"));
		Assert.True(Hud.playObject.activeSelf);
		Assert.False(Hud.UnlockObject.activeSelf);
		Assert.False(Hud._PreArrow.activeSelf);
	}

	[Fact]
	public void AWorldsArrowFadesTheBackgroundToItsColour()
	{
		Menu();
		Do("click NextButton", "wait 1");
		Assert.Equal(WorldsBgChange.Instance._bgColor[1].ToString(), WorldsBgChange.Instance._bgImage.color.ToString());
	}

	[Fact]
	public void DiamondsUnlockTheShownWorldAtItsPriceAndTooFewOpenTheShop()
	{
		// One diamond under the 400 price of world 1, so the balance is kept, the shop opens and
		// World_1 stays 0.
		Menu(("CoinCount", 399));
		Do("click NextButton", "click DiamondCount");
		Assert.Equal(399, Pref("CoinCount"));
		Assert.True(Hud.BuyScreen.activeSelf);
		Assert.Equal(0, Pref("World_1"));

		Menu(("CoinCount", 400));
		Do("click NextButton", "click DiamondCount");
		Assert.Equal(0, Pref("CoinCount"));
		Assert.Equal(1, Pref("World_1"));
		Assert.True(Hud.playObject.activeSelf);
		Assert.False(Hud.BuyScreen.activeSelf);

		// TextureNo 1 and world 1's flags are set, so Next shows world 2, whose 1000 price uses
		// the whole balance.
		Menu(("CoinCount", 1000), ("Particle_1", 1), ("1st_TapToUnlock", 1), ("TextureNo", 1));
		Do("click NextButton", "click DiamondCount");
		Assert.Equal(0, Pref("CoinCount"));
		Assert.Equal(1, Pref("World_2"));
	}

	[Fact]
	public void ReachingExactly500UnlocksWorld2AndOtherScoresUnlockNothing()
	{
		Run();
		// A score of 600 unlocks nothing after a corner and a swipe, but 499 does, which matches
		// the test name's exact 500.
		HUD.Score = 600;
		Do("enter Corner", "swipe right");
		Assert.Equal(0, Pref("Particle_1"));
		HUD.Score = 499;
		Do("enter Corner", "swipe right");
		Assert.Equal(1, Pref("Particle_1"));
		Assert.Equal(1, Pref("World_1"));
		Assert.True(Hud._Congrats_Img.enabled);
		HUD.Score = 1499;
		Do("enter Corner", "swipe left");
		Assert.Equal(1, Pref("World_2"));
	}

	[Fact]
	public void AWorldRestoredFromTheCloudShowsNoCongratsWhenItsScoreIsReached()
	{
		Run(("World_1", 1), ("diamondworld_1", 1));
		HUD.Score = 499;
		Do("enter Corner", "swipe right");
		Assert.Equal(1, Pref("Particle_1"));
		Assert.False(Hud._Congrats_Img.enabled);
	}

	[Fact]
	public void ACloudSnapshotBringsADiamondUnlockBack()
	{
		Menu(("CoinCount", 400));
		Do("click NextButton", "click DiamondCount", "click PreviousButton");
		// These keys are deleted so that only the cloud save can restore World_1.
		foreach (string key in new[] { "World_1", "Particle_1", "1st_TapToUnlock" }) PlayerPrefs.DeleteKey(key);
		Do("click CloudSave_But", "click NextButton");
		Assert.Equal(1, Pref("World_1"));
		Assert.True(Hud.playObject.activeSelf);
		Assert.False(Hud.UnlockObject.activeSelf);
	}
}
