/*
 * Drives the splash scene, the main menu and the level panel through the host's simulated clock,
 * checking ad calls, loaded levels, active panels and sounds. Menu() loads the Mainmenu scene
 * after Ready("AdMob") and returns its MainMenu, and LevelPanel() builds on it by pressing play
 * and running one frame before finding the LevelSelection. Timing rules are pinned by asserting
 * the loaded level just before and just after a switch.
 */
using UnityEngine;
using Xunit;

// Jobs 1 to 6: the splash, the main menu and the choice of a level.
public class MenuTests : GameTest
{
	MainMenu Menu()
	{
		Ready("AdMob");
		Load("Mainmenu");
		return Find<MainMenu>();
	}

	LevelSelection LevelPanel()
	{
		Menu().ButtonPressed("play");
		// One 0.02 s frame runs between the play press and the lookup of LevelSelection.
		Host.Step(0.02f);
		return Find<LevelSelection>();
	}

	static bool Playing(GameObject sound) { return sound.GetComponent<AudioSource>().isPlaying; }

	[Fact]
	public void SplashStartsTheAdsAndMovesOnAfterSixSeconds()
	{
		// Setting the time scale to 0 first means the assert below can only pass if the splash
		// restores it to 1.
		Time.timeScale = 0;
		Application.LoadLevel(0);
		Host.Run(6f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { "defaultBanner" }, Banners());
		Assert.True(UnityEngine.Advertisements.Advertisement.IsReady());
		Assert.True(Heyzap.HZInterstitialAd.IsAvailable());
		Assert.Equal(new[] { "AdMob interstitial" }, AdsShown());
		// Level 0 at 6.0 s and level 1 after 0.2 s more place the switch just after six seconds.
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PurchasedAdRemovalStartsNoAdsButTheSplashStillMovesOn()
	{
		// With ADSUNLOCK at 1 no network reports ready and nothing is shown, yet the splash still
		// loads level 1 by 6.2 s.
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Application.LoadLevel(0);
		Host.Run(6.2f);
		Assert.Empty(Banners());
		Assert.False(UnityEngine.Advertisements.Advertisement.IsReady());
		Assert.False(Heyzap.HZInterstitialAd.IsAvailable());
		Assert.Empty(AdsShown());
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayAndBackSwitchPanelsWithTheClickUnderTheBanner()
	{
		var menu = Menu();
		Assert.Equal(new[] { "defaultBanner" }, Banners());
		Assert.True(Active("FirstPanel") && !Active("LevelPanel"));
		menu.ButtonPressed("play");
		Assert.True(Active("LevelPanel") && !Active("FirstPanel"));
		Assert.True(Playing(menu.Clicksound));
		// The click sound is stopped here so the second Playing check proves the back press starts
		// it again.
		menu.Clicksound.GetComponent<AudioSource>().Stop();
		menu.ButtonPressed("back");
		Host.Step(0.02f);
		Assert.True(Active("FirstPanel") && !Active("LevelPanel"));
		Assert.True(Playing(menu.Clicksound));
	}

	[Fact]
	public void RateAndMoreOpenTheStorePages()
	{
		var menu = Menu();
		menu.ButtonPressed("rate");
		menu.ButtonPressed("more");
		Assert.Equal(new[] { "Open URL https://play.google.com/store/apps/details?id=com.example.prisoncar",
			"Open URL https://play.google.com/store/apps/dev?id=0000000000000000000" }, Host.Output);
	}

	[Fact]
	public void ExitQuits()
	{
		Menu().ButtonPressed("exit");
		Assert.Equal(new[] { "Quit" }, Host.Output);
	}

	[Fact]
	public void SoundButtonsSwapTheIconsAndStopOrStartTheMusic()
	{
		var menu = Menu();
		// The names run crosswise: "soundff" shows the SoundOn icon and keeps the music playing,
		// while "soundon" shows SoundOff and stops it.
		menu.ButtonPressed("soundff");
		Assert.True(Active("SoundOn") && !Active("SoundOff") && Playing(menu.gameplaysound));
		menu.ButtonPressed("soundon");
		Assert.True(Active("SoundOff") && !Active("SoundOn") && !Playing(menu.gameplaysound));
	}

	[Fact]
	public void ALevelButtonShowsLoadingAndAdsThenLoadsGamePlay()
	{
		var levels = LevelPanel();
		levels.onpressedbutton("3");
		// The button's number is stored one lower: "3" gives count 2, and below "15" gives 14.
		Assert.Equal(2, LevelSelection.count);
		Assert.True(Playing(levels.Clicksound) && Active("Loading"));
		Host.Run(0.55f);
		Assert.Equal(new[] { "Native3", "defaultBanner" }, Banners());
		Assert.Equal(new[] { "AdMob interstitial" }, AdsShown());
		// Still level 1 at 6.1 s and level 2 by 6.3 s, so a level button waits about six seconds
		// like the splash.
		Host.Run(5.55f);
		Assert.Equal(1, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void TheLastTwoLevelsLoadSoonerAndAnUnknownButtonDoesNothing()
	{
		var levels = LevelPanel();
		levels.onpressedbutton("16");
		// "16" leaves count at 0, shows no Loading and loads nothing within 7 s.
		Host.Run(7f);
		Assert.Equal(0, LevelSelection.count);
		Assert.False(Active("Loading"));
		Assert.Equal(1, Application.loadedLevel);
		levels.onpressedbutton("15");
		Assert.Equal(14, LevelSelection.count);
		// "15" loads level 2 between 4.1 s and 4.3 s after the press, sooner than the six seconds
		// for "3".
		Host.Run(4.1f);
		Assert.Equal(1, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}
}
