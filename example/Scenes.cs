// The game's scenes in build order, as Unity's editor would hold them: the objects that the
// scripts look up and use, each with the Inspector references it needs. Art is blank.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The position in this array is the build index: Register adds the scenes in this order, and
	/// Report reads a name here from Application.loadedLevel.
	/// </summary>
	public static readonly string[] Names = { "Splash", "Mainmenu", "GamePlay" };

	public static void Register()
	{
		// Host runs a scene's build action each time it loads that scene, after the old scene's
		// objects are removed, so every load creates fresh objects.
		Host.AddScene(Names[0], () => Obj("Splash").AddComponent<AdInitialization>());
		Host.AddScene(Names[1], Mainmenu);
		Host.AddScene(Names[2], GamePlay);
	}

	/// <summary>
	/// SetActive comes after construction because every new object starts active. Only the
	/// transform gets the parent, and an inactive parent hides its children because
	/// activeInHierarchy walks up the parents.
	/// </summary>
	static GameObject Obj(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		if (parent != null) go.transform.SetParent(parent.transform);
		return go;
	}

	static GameObject Sound(string name)
	{
		var go = Obj(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	// One hidden object a level, for counts 0 to 14.
	static GameObject[] PerLevel(string name)
	{
		// The names run from name1 to name15, so level count 0 maps to name1. All of them start
		// hidden.
		return Enumerable.Range(1, 15).Select(i => Obj(name + i, false)).ToArray();
	}

	static void Mainmenu()
	{
		var menu = Obj("Menu").AddComponent<MainMenu>();
		menu.Clicksound = Sound("Click");
		menu.gameplaysound = Sound("Music");
		menu.soundon = Obj("SoundOn");
		menu.soundoff = Obj("SoundOff");
		// Index 0 is the first panel and index 1 the level panel, and LevelSelection sits on the
		// level panel, so it gets no frame calls while that panel is hidden.
		menu.mainmenu = new[] { Obj("FirstPanel"), Obj("LevelPanel") };
		var levels = menu.mainmenu[1].AddComponent<LevelSelection>();
		// The level selection reuses the menu's click object instead of getting its own.
		levels.Clicksound = menu.Clicksound;
		levels.loadingObject = Obj("Loading");
	}

	static void GamePlay()
	{
		// huds[0] is the main HUD. It parents the timer text and the pause button, so hiding it
		// hides both.
		var huds = new[] { Obj("HUD"), Obj("PlaneHUD"), Obj("FirstLevelHUD") };
		var objective = Obj("Objective").AddComponent<ObjectiveOk>();
		objective.bg = Obj("Cover");
		objective.mytexts = PerLevel("ObjectiveText");
		var timer = Obj("Timer").AddComponent<TimeOnSCreen>();
		timer.mytext = Obj("TimerText", parent: huds[0]).AddComponent<Text>();
		timer.levelfailed = Obj("LevelFailed", false);
		timer.canvas = huds[0];
		timer.buttoon = Obj("PauseButton", parent: huds[0]);
		var levels = Obj("Levels").AddComponent<LevelController>();
		levels.levels = PerLevel("Level");
		levels.mapopen = Obj("Map");
		var cameras = Obj("Cameras").AddComponent<LevelCamControiller>();
		cameras.cam = Obj("LevelCamera");
		cameras.canvaces = huds;
		var pause = Obj("Pause").AddComponent<PauseMenu>();
		pause.pausemenu = Obj("PauseMenu");
		pause.canvaces = huds[0];
		pause.planecanvas = huds[1];
		var buttons = Obj("Buttons").AddComponent<GamePlayController>();
		// The pause script and the gameplay buttons share the same pause menu and HUD objects, so
		// either one shows and hides the same panels.
		buttons.pausemenu = pause.pausemenu;
		buttons.canvaces = huds[0];
		buttons.planecanvas = huds[1];
		Obj("App").AddComponent<AppController>();
		Obj("WalkButton").AddComponent<AirPlaneButtonController>();
		Obj("LeftButton").AddComponent<left>();
		Obj("RightButton").AddComponent<right>();
		var cop = Obj("Policeman", tag: "Player");
		cop.AddComponent<Rigidbody>();
		cop.AddComponent<Animator>();
		var walk = cop.AddComponent<PolicemanWalk>();
		walk.sound = Sound("Footsteps");
		// With these values the level test expects the policeman to cover about 4 units in one
		// second of walking and to turn 90 degrees in one second of holding left.
		walk.speed = 4;
		walk.y = 90;
		cop.AddComponent<GameMenuController>().canvace = huds;
		var exit = Obj("Exit", tag: "ExitPrion");
		// The exit is 40 units straight ahead along z, the gap that Program's walk loop closes.
		exit.transform.position = new Vector3(0, 0, 40);
		exit.AddComponent<EnemyAI2>();
		// Program and the tests pass this collider in the OnTriggerEnter message they send to the
		// policeman.
		exit.AddComponent<Collider>();
		Obj("Arrow").AddComponent<ArrowPointing>();
		var radar = Obj("Radar").AddComponent<Radar>();
		radar.radarBG = new Texture("radarBG");
		radar.blip = new Texture("blip");
		radar.blipChasing = new Texture("blipChasing");
		Obj("ClearLevel");
		Obj("ClearText");
		// The radar test destroys this car-tagged object to show that the radar draws nothing
		// without a car.
		Obj("Car", tag: "car");
	}
}
