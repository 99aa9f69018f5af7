/*
 * Drives the GamePlay scene built by Scenes through Host frames and presses the same buttons a
 * player's touches would, then checks the panels shown, the policeman's motion, the countdown, the
 * radar's draws and which ad stubs printed. Play picks a level and taps the objective's OK, which
 * makes the countdown and controls live. ReachExit sends the collision with the exit by hand,
 * because the stub has no physics. Statics that GameTest does not reset, such as
 * TimeOnSCreen.timer, are set directly in the tests that depend on them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 7 to 12 and 19, on the example's GamePlay scene, acted as the player would.
public class LevelTests : GameTest
{
	/// <summary>
	/// Tag look-ups see only active objects, so these return null while the policeman or the exit
	/// is hidden.
	/// </summary>
	static GameObject Cop() { return GameObject.FindWithTag("Player"); }

	static GameObject Exit() { return GameObject.FindWithTag("ExitPrion"); }

	static void Play(int count)
	{
		StartLevel(count);
		Find<ObjectiveOk>().okbutton();
		// One frame after the tap, so that Update has run with the countdown on.
		Host.Step(0.02f);
	}

	static void ReachExit()
	{
		Cop().SendMessage("OnTriggerEnter", Exit().GetComponent<Collider>());
		Host.Step(0.02f);
	}

	/// <summary>
	/// Host clears GUI.draws before each frame's OnGUI, so this lists only the last frame's
	/// textures, in drawing order.
	/// </summary>
	static string[] Textures() { return GUI.draws.Select(d => d.texture.name).ToArray(); }

	[Fact]
	public void TheChosenLevelIsSetUpAndTheObjectiveStartsIt()
	{
		// These start as nonzero and true so that the test can see the level set-up put them back
		// to 0 and false.
		AppController.counter = 3;
		AppController.iscoplevelfailed = true;
		Ready("AdMob");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.LeftBanner, admob.AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "unit", "Native2");
		// Count 7 picks the eighth level, because the per-level object names start at 1. That is
		// why Level8 and ObjectiveText8 are the ones expected to show.
		StartLevel(7);
		var spawned = Objs("Spawned", 15, false);
		// The spawner is added after the scene has loaded, so its lifecycle calls run in the next
		// step.
		new GameObject("Spawner").AddComponent<LevelSpawn>().levels = spawned;
		Host.Step(0.02f);
		Assert.Equal(new[] { "Level8" }, Enumerable.Range(1, 15).Select(i => "Level" + i).Where(Active));
		// The spawned array is zero-based, so index 7 is the eighth object and matches count 7.
		Assert.Equal(new[] { spawned[7] }, spawned.Where(l => l.activeSelf));
		Assert.True(Active("ObjectiveText8") && Active("Cover") && Active("Map"));
		Assert.Empty(Banners());
		Assert.Equal(0, AppController.counter);
		Assert.False(AppController.iscoplevelfailed);
		Find<ObjectiveOk>().okbutton();
		Host.Step(0.02f);
		Assert.True(ObjectiveOk.istimeron);
		Assert.True(!Active("Cover") && Active("LevelCamera") && Active("HUD"));
		Assert.False(Active("PlaneHUD") || Active("FirstLevelHUD"));
	}

	[Fact]
	public void TheTimerCountsDownFromTheLevelsLimitAndFailsTheLevelBelowMinusOne()
	{
		Ready("Heyzap", "AdMob");
		StartLevel(1);
		Host.Run(2f);
		// Before OK is tapped, level count 1 shows its full 120 and the two seconds of frames
		// don't count it down.
		Assert.Equal("120", Find<TimeOnSCreen>().mytext.text);
		Find<ObjectiveOk>().okbutton();
		// This is 10.01 rather than 10 so that the float sum of 0.02-second steps surely covers
		// ten seconds, giving 120 - 10 = 110.
		Host.Run(10.01f);
		Assert.Equal("110", Find<TimeOnSCreen>().mytext.text);
		// Starting from 0.5, the timer falls below -1 after 1.5 seconds, so LevelFailed is hidden
		// at 1.4 seconds and shown at 1.6.
		TimeOnSCreen.timer = 0.5f;
		ShowsAfter(1.5f, "LevelFailed");
		Assert.True(!Active("HUD") && !Active("PauseButton") && !ObjectiveOk.istimeron);
		Host.Run(1f);
		Assert.Equal(new[] { "Heyzap interstitial", "AdMob interstitial" }, AdsShown());
	}

	[Fact]
	public void ThePolicemanWalksWhileTheButtonIsHeldAndTurns()
	{
		Play(1);
		var cop = Cop();
		var steps = cop.GetComponent<PolicemanWalk>().sound.GetComponent<AudioSource>();
		Find<AirPlaneButtonController>().OnPointerDown(Tap);
		Host.Run(1f);
		// At speed 4, one second of walking from the origin along z gives about 4, and after the
		// release the position stays there.
		Near(4, cop.transform.position.z);
		Assert.True(steps.isPlaying && cop.GetComponent<Animator>().GetBool("run"));
		// Host moves a playing source's time on by each frame's length, so one second of walking
		// plays about one second of footsteps.
		Near(1, steps.time);
		Find<AirPlaneButtonController>().OnPointerUp(Tap);
		Host.Run(1f);
		Near(4, cop.transform.position.z);
		Assert.True(!steps.isPlaying && cop.GetComponent<Animator>().GetBool("idle"));
		Find<left>().OnPointerDown(Tap);
		Host.Run(1f);
		// One second of left turns the policeman to about 90 degrees. Half a second of right then
		// brings him back to 45.
		Near(90, cop.transform.eulerAngles.y);
		Find<left>().OnPointerUp(Tap);
		Find<right>().OnPointerDown(Tap);
		Host.Run(0.5f);
		Find<right>().OnPointerUp(Tap);
		Near(45, cop.transform.eulerAngles.y);
	}

	[Fact]
	public void ReachingTheExitClearsTheLevelAndLeavingItRestartsTheCountdown()
	{
		Ready("Unity Ads", "AdMob");
		Play(1);
		Find<AirPlaneButtonController>().OnPointerDown(Tap);
		ReachExit();
		Assert.True(GameMenuController.ispolicemanstop && !AirPlaneButtonController.pressing && Cop().GetComponent<Rigidbody>().isKinematic);
		Assert.True(Active("ClearText") && !Active("Radar") && !Active("HUD") && !ObjectiveOk.istimeron);
		// Reaching the exit shows no ad by 0.7 seconds and one ad by 0.9 seconds.
		Host.Run(0.7f);
		Assert.Empty(AdsShown());
		Host.Run(0.2f);
		Assert.Equal(new[] { "Unity Ads video" }, AdsShown());
		Assert.Equal(new[] { "defaultBanner" }, Banners());
		Host.Run(1f);
		// Leaving the exit trigger hides the clear text at once, and ClearLevel follows three
		// seconds later.
		Cop().SendMessage("OnTriggerExit", Exit().GetComponent<Collider>());
		Assert.False(Active("ClearText"));
		ShowsAfter(3f, "ClearLevel");
	}

	[Fact]
	public void TheArrowTurnsToTheExit()
	{
		Play(1);
		// The arrow is placed 40 units along +x from the exit, so the exit lies along -x. That
		// direction reads as a yaw of 270 because the stub's euler angles wrap into the range 0 to
		// 360.
		Find<ArrowPointing>().transform.position = new Vector3(40, 0, 40);
		Host.Step(0.02f);
		Near(270, Find<ArrowPointing>().transform.eulerAngles.y);
	}

	[Fact]
	public void PauseHidesTheHudsSlowsTimeAndShowsTheFirstReadyAd()
	{
		Play(6);
		Ready("Unity Ads", "AdMob", "Heyzap", "StartApp");
		Find<PauseMenu>().pauseMenu();
		Assert.True(Active("PauseMenu") && !Active("HUD") && !Active("PlaneHUD"));
		// Pausing slows time to 0.002 instead of stopping it.
		Assert.Equal(0.002f, Time.timeScale);
		Assert.Equal(new[] { "defaultBanner" }, Banners());
		// Four networks are ready, yet only one ad is shown, and it is the Unity Ads video.
		Assert.Equal(new[] { "Unity Ads video" }, AdsShown());
	}

	[Fact]
	public void PauseClearAndFailButtonsDoTheirWork()
	{
		Play(4);
		Find<PauseMenu>().pauseMenu();
		var buttons = Find<GamePlayController>();
		buttons.ButtonPressed("resume");
		Assert.True(Active("HUD") && !Active("PauseMenu") && Time.timeScale == 1);
		buttons.ButtonPressed("steering");
		Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering && !RCC_Settings.Instance.useAccelerometerForSteering);
		buttons.ButtonPressed("tilt");
		Assert.True(RCC_Settings.Instance.useAccelerometerForSteering && !RCC_Settings.Instance.useSteeringWheelForSteering);
		buttons.ButtonPressed("LftRigjtBtns");
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering || RCC_Settings.Instance.useSteeringWheelForSteering);
		buttons.ButtonPressed("reply");
		Host.Step(0.02f);
		// Reloading level 2 destroys the old scene's components, so the stale reference tests
		// false through the stub's bool operator.
		Assert.True(!buttons && Application.loadedLevel == 2);
		Host.Step(0.02f);
		Find<GamePlayController>().ButtonPressed("next");
		// Pressing next after level count 4 saves the key clear5 with the value 5 and leaves
		// clear4 unset.
		Assert.Equal(5, PlayerPrefs.GetInt("clear5"));
		Assert.Equal(0, PlayerPrefs.GetInt("clear4"));
		Host.Run(0.04f);
		Assert.True(Application.loadedLevel == 1 && Active("LevelPanel") && !Active("FirstPanel"));
		Play(4);
		Find<GamePlayController>().ButtonPressed("menu");
		Host.Step(0.02f);
		// The menu button loads build index 0, the splash.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheRadarDrawsABlipForTheExitAndEachEnemyChasingWhileThePlayerIsNear()
	{
		StartLevel(1);
		// At the start the exit, 40 units ahead of the policeman, gets a chasing blip near the
		// radar's horizontal centre of 96. The radar box is drawn at 528, which is 720 - 192, so
		// it sits in the bottom-left corner.
		Assert.Equal(new[] { "radarBG", "blipChasing" }, Textures());
		Assert.Equal(new Rect(0, 528, 192, 192), GUI.draws[0].rect);
		Near(96, GUI.draws[1].rect.x);
		Near(612, GUI.draws[1].rect.y);
		// With the policeman moved 140 units from the exit, its blip turns plain.
		Cop().transform.position = new Vector3(0, 0, -100);
		Host.Step(0.02f);
		Assert.Equal(new[] { "radarBG", "blip" }, Textures());
		// A guard tagged Enemy and 10 units from the policeman gets a chasing blip, drawn ahead of
		// the exit's plain one.
		var guard = Obj("Guard", "Enemy");
		guard.transform.position = new Vector3(0, 0, -90);
		guard.AddComponent<EnemyAI2>();
		Host.Step(0.02f);
		Assert.Equal(new[] { "radarBG", "blipChasing", "blip" }, Textures());
	}

	[Fact]
	public void TheRadarLeavesOutFarBlipsAndDrawsNothingWhilePausedOrWithNoCar()
	{
		StartLevel(1);
		// An exit 330 units away is left off the radar, so only the background is drawn.
		Exit().transform.position = new Vector3(0, 0, 330);
		Host.Step(0.02f);
		Assert.Equal(new[] { "radarBG" }, Textures());
		Time.timeScale = 0.5f;
		Host.Step(0.02f);
		Assert.Empty(GUI.draws);
		Time.timeScale = 1;
		Object.Destroy(GameObject.FindWithTag("car"));
		// Destroy takes effect at the end of the first of these two steps, so the second frame's
		// OnGUI finds no car.
		Host.Run(0.04f);
		Assert.Empty(GUI.draws);
	}

	[Fact]
	public void PauseAndClearTryAdMobWhenUnityAdsIsNotReadyAndTimeOutTriesUnityAdsAfterHeyzap()
	{
		Ready("AdMob", "Heyzap", "StartApp");
		Play(1);
		Find<PauseMenu>().pauseMenu();
		// Unity Ads is not ready, so pausing shows the AdMob interstitial.
		Assert.Equal(new[] { "AdMob interstitial" }, AdsShown());
		Find<GamePlayController>().ButtonPressed("resume");
		ReachExit();
		Host.Run(0.9f);
		Assert.Equal(new[] { "AdMob interstitial", "AdMob interstitial" }, AdsShown());
		// Reset clears the registered scenes, so they must be registered again before the second
		// half of the test.
		Host.Reset();
		Scenes.Register();
		Ready("Unity Ads", "AdMob", "StartApp");
		Play(1);
		// At -1.5 the timer is already below -1, so a single step fails the level. With Heyzap not
		// ready, Unity Ads is the one shown.
		TimeOnSCreen.timer = -1.5f;
		Host.Step(0.02f);
		Assert.Equal(new[] { "Unity Ads video" }, AdsShown());
	}
}
