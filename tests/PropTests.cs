/*
 * Builds the handful of objects each gameplay script reads, wires their Inspector fields by hand
 * and drives them by sending collision and trigger messages instead of using physics. Time moves
 * through Host.Step and Host.Run, so most checks state what holds before and after a given number
 * of seconds. Several scripts share static fields such as AppController.counter,
 * LevelSelection.count, ObjectiveOk.istimeron and the button pressing flags. Tests set these
 * fields directly before the frames that read them, and clear the pressing flags by hand before
 * the next control is tried.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 13 to 18 and 20 to 22: the few objects each job's scripts use, built as a scene would.
public class PropTests : GameTest
{
	/// <summary>
	/// The Rigidbody lets the catch test read isKinematic, and the prefab is what gets cloned where
	/// a caught prisoner stood.
	/// </summary>
	static QaidiPAkrna Car()
	{
		var car = Obj("Car", "car");
		car.AddComponent<Rigidbody>();
		var catcher = car.AddComponent<QaidiPAkrna>();
		catcher.prefab = Obj("CaughtPrisoner");
		return catcher;
	}

	static GameObject Prisoner(float x)
	{
		// The prisoner stands at (x, 0, 5), and that position is where the clone is expected to
		// appear.
		var prisoner = Obj("Prisoner", "prisonHit");
		prisoner.transform.position = new Vector3(x, 0, 5);
		With(prisoner);
		return prisoner;
	}

	static void Catch(Component catcher, GameObject caught)
	{
		// The caught object's Collider goes in as the trigger argument. One frame then runs so the
		// objects destroyed by the handler test as gone.
		catcher.gameObject.SendMessage("OnTriggerEnter", caught.GetComponent<Collider>());
		Host.Step(0.02f);
	}

	[Fact]
	public void TheCarCatchesAPrisonerAndTheCameraComesBackFiveSecondsLater()
	{
		var catcher = Car();
		var rig = Obj("CameraRig").AddComponent<RCC_Camera>();
		var tags = Obj("Tags").AddComponent<TagsAppear>();
		tags.nextObject = Objs("Tag", 3, false);
		var prisoner = Prisoner(3);
		// This first frame lets the new components start before the trigger arrives.
		Host.Step(0.02f);
		Catch(catcher, prisoner);
		Assert.False(prisoner);
		Assert.Equal("(3.0, 0.0, 5.0)", GameObject.Find("CaughtPrisoner(Clone)").transform.position.ToString());
		// A catch freezes the car, sets the camera rig to view 1, raises the counter to 1 and
		// shows the second tag.
		Assert.True(catcher.GetComponent<Rigidbody>().isKinematic && rig.view == 1 && AppController.counter == 1);
		Assert.True(tags.nextObject[1].activeSelf);
		// Five seconds later the car moves again and the rig is back on view 2.
		Host.Run(5f);
		Assert.True(!catcher.GetComponent<Rigidbody>().isKinematic && rig.view == 2);
	}

	[Fact]
	public void ThePoliceCountCaughtPrisonersAndPlanePickups()
	{
		var police = Obj("Police").AddComponent<Pakrahovaqaidi>();
		police.prefabs = Obj("Caught");
		police.transform.position = new Vector3(7, 0, 0);
		var carrier = Obj("Carrier").AddComponent<AttachAiplane>();
		carrier.airplane = Obj("CarriedPlane");
		var pickup = Obj("Pickup", "airplanPickup");
		With(pickup);
		// The counter starts at 4, and after one police catch and one plane pickup it reads 2.
		AppController.counter = 4;
		Host.Step(0.02f);
		Assert.False(Active("CarriedPlane"));
		Catch(police, Prisoner(1));
		Assert.Equal("(7.0, 0.0, 0.0)", GameObject.Find("Caught(Clone)").transform.position.ToString());
		Catch(carrier, pickup);
		Assert.True(AppController.counter == 2 && Active("CarriedPlane") && !pickup);
	}

	[Fact]
	public void CatchingEveryPrisonerClearsTheLevel()
	{
		// ClearText starts active, yet it is off after the first catch and only shows once both
		// prisoners are caught.
		Obj("ClearLevel");
		Obj("ClearText");
		var clear = Obj("Clear").AddComponent<LEvelClear>();
		clear.canvace = Objs("HUD", 3);
		var catcher = Car();
		GameObject first = Prisoner(1), second = Prisoner(2);
		Host.Step(0.02f);
		Catch(catcher, first);
		Host.Step(0.02f);
		Assert.False(Active("ClearText"));
		Catch(catcher, second);
		Host.Step(0.02f);
		Assert.True(Active("ClearText") && !Active("HUD0") && !Active("HUD2"));
		ShowsAfter(2.5f, "ClearLevel");
	}

	[Fact]
	public void PrisonersWalkToTheCarOnceItReachesThePickUpAndTouchingItStartsTheTimer()
	{
		// The pickup flag is set before the pickup point exists, so it is already on when the
		// point starts.
		nPickupPriso.isprisonpickup = true;
		var point = Obj("PickUp").AddComponent<nPickupPriso>();
		var prisoner = Obj("Prisoner");
		prisoner.AddComponent<Animator>();
		prisoner.AddComponent<PrisonAnimationController>().speed = 2;
		var walker = Obj("Walker").AddComponent<PrisonWalk>();
		var car = Obj("Car", "car");
		// With no car at the pickup, a second passes with the prisoner still at z 0 and its
		// Animator off.
		Host.Run(1f);
		Assert.True(prisoner.transform.position.z == 0 && !prisoner.GetComponent<Animator>().enabled);
		With(car);
		Catch(point, car);
		Host.Run(1f);
		// At speed 2 the prisoner covers about 2 units in one second, while the walker waits at z
		// 0 until the prisoner touches the car.
		Near(2, prisoner.transform.position.z);
		Assert.True(prisoner.GetComponent<Animator>().enabled && walker.transform.position.z == 0);
		prisoner.SendMessage("OnCollisionEnter", new Collision(car));
		Host.Run(1f);
		Assert.True(!prisoner && ObjectiveOk.istimeron);
		Near(2, walker.transform.position.z);
	}

	[Fact]
	public void ThePlaneSpeedsUpClimbsLandsTurnsAndCrashesIntoBuildings()
	{
		var plane = Obj("Plane").AddComponent<AirPlanSpeed>();
		var body = plane.gameObject.AddComponent<Rigidbody>();
		plane.myslider = Obj("Throttle").AddComponent<Slider>();
		// The throttle of 20 with maxSpeed 1 moves the plane forward with gravity on until about a
		// second has passed. Then speed caps at 1 and gravity turns off, and a throttle of 5 drops
		// speed to 0 and turns gravity back on.
		plane.myslider.value = 20;
		plane.maxSpeed = 1;
		plane.upWordspeed = 2;
		plane.flightspeed = 3;
		plane.y = 90;
		Host.Run(0.9f);
		Assert.True(plane.transform.position.z > 0 && body.useGravity);
		Host.Run(0.2f);
		Assert.True(plane.speed == 1 && !body.useGravity);
		plane.myslider.value = 5;
		Host.Step(0.02f);
		Assert.True(plane.speed == 0 && body.useGravity);
		Obj("Up").AddComponent<AirPlaneButtonController>().OnPointerDown(Tap);
		Host.Run(1f);
		// One second of Up at upWordspeed 2 lifts y to about 2. One second of Land at flightspeed
		// 3 then takes it from 2 to about -1.
		Near(2, plane.transform.position.y);
		AirPlaneButtonController.pressing = false;
		Obj("Land").AddComponent<landed>().OnPointerDown(Tap);
		Host.Run(1f);
		Near(-1, plane.transform.position.y);
		landed.pressing = false;
		// With y set to 90, one second of left turns the yaw to 90, and half a second of right
		// turns it back to 45.
		left.leftpressing = true;
		Host.Run(1f);
		Near(90, plane.transform.eulerAngles.y);
		left.leftpressing = false;
		right.rightpressing = true;
		Host.Run(0.5f);
		Near(45, plane.transform.eulerAngles.y);
		plane.gameObject.SendMessage("OnCollisionEnter", new Collision(Obj("Tower", "build")));
		Assert.True(plane.isplanecrach);
	}

	// Wires DestroyPlanes or TerrainDestroy, which take the same Inspector references.
	static void Crashable(dynamic crash)
	{
		// DestroyPlanes puts its explosion at plan (x 6) and TerrainDestroy at plan2 (x 9), as the
		// Explosion(Clone) checks show. Failed starts inactive so the tests can see it appear.
		crash.Prefab = Obj("Explosion");
		crash.plan = Obj("Plan");
		crash.plan.transform.position = new Vector3(6, 0, 0);
		crash.plan2 = Obj("Plan2");
		crash.plan2.transform.position = new Vector3(9, 0, 0);
		crash.faiiledLevel = Obj("Failed", active: false);
		crash.crashText = Obj("CrashText");
		crash.uiPlane = Obj("PlaneHUD");
		// This frame runs only after every field is assigned, so the component starts fully wired.
		Host.Step(0.02f);
	}

	[Fact]
	public void APlaneCrashShowsTheExplosionThenTheFailScreenWithAnAd()
	{
		// With Heyzap ready and count 6, a crash shows a Native2 banner and a Heyzap interstitial.
		// Below, count 9 without Heyzap falls through to a Unity Ads video.
		Ready("Heyzap", "Unity Ads", "AdMob");
		LevelSelection.count = 6;
		var crash = Obj("Track").AddComponent<DestroyPlanes>();
		Crashable(crash);
		Assert.False(Active("CrashText"));
		var player = Obj("Plane", "Player");
		With(player);
		Catch(crash, player);
		Assert.True(!player && Active("CrashText"));
		Assert.Equal("(6.0, 0.0, 0.0)", GameObject.Find("Explosion(Clone)").transform.position.ToString());
		ShowsAfter(1f, "Failed");
		Assert.False(Active("PlaneHUD"));
		Assert.Equal(new[] { "Native2" }, Banners());
		Assert.Equal(new[] { "Heyzap interstitial" }, AdsShown());
	}

	[Fact]
	public void HittingTheTerrainCrashesThePlaneAndTriesUnityAdsWhenHeyzapIsNotReady()
	{
		Ready("Unity Ads", "AdMob", "StartApp");
		LevelSelection.count = 9;
		var crash = Obj("Plane").AddComponent<TerrainDestroy>();
		Crashable(crash);
		var terrain = Obj("Terrain");
		crash.gameObject.SendMessage("OnCollisionEnter", new Collision(terrain));
		Host.Step(0.02f);
		Assert.True(terrain && Active("CrashText"));
		Assert.Equal("(9.0, 0.0, 0.0)", GameObject.Find("Explosion(Clone)").transform.position.ToString());
		Host.Run(1.1f);
		Assert.True(!terrain && Active("Failed") && !Active("PlaneHUD"));
		Assert.Equal(new[] { "Unity Ads video" }, AdsShown());
	}

	[Fact]
	public void PlanesCrashOnlyOnTheirOwnLevels()
	{
		// With count 5, neither crash script reacts to the track or the terrain within 1.5 s.
		LevelSelection.count = 5;
		var track = Obj("Track").AddComponent<DestroyPlanes>();
		Crashable(track);
		var terrain = Obj("Terrain");
		var player = Obj("Plane", "Player");
		With(player);
		player.AddComponent<TerrainDestroy>();
		Crashable(player.GetComponent<TerrainDestroy>());
		Catch(track, player);
		player.SendMessage("OnCollisionEnter", new Collision(terrain));
		Host.Run(1.5f);
		Assert.True(player && terrain && !Active("CrashText") && !Active("Failed") && !Active("Explosion(Clone)"));
	}

	[Fact]
	public void KillingACopFailsTheLevelTwoSecondsLater()
	{
		Obj("App").AddComponent<AppController>();
		var cop = Obj("Cop");
		cop.AddComponent<copdeath>().copedeatht = Obj("DeadCop");
		var dead = Obj("Referee").AddComponent<deadcop>();
		dead.levelfailed = Obj("Failed", active: false);
		dead.canvaces = Objs("HUD", 3);
		ObjectiveOk.istimeron = true;
		Host.Step(0.02f);
		cop.SendMessage("OnCollisionEnter", new Collision(Obj("Car", "car")));
		// Two frames pass before the cop is gone, a DeadCop clone shows, the objective timer stops
		// and HUD1 is hidden.
		Host.Run(0.04f);
		Assert.True(!cop && Active("DeadCop(Clone)") && AppController.iscoplevelfailed);
		Assert.True(!ObjectiveOk.istimeron && !Active("HUD1"));
		ShowsAfter(2f, "Failed");
	}

	[Fact]
	public void TheFeedShowsTheDownloadedText()
	{
		// Binding a listener to port 0 gets a port from the system, which the HTTP listener then
		// takes over once the first one stops.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		var url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		using var server = new HttpListener();
		server.Prefixes.Add(url);
		server.Start();
		// The background task blocks until the one request arrives, answers it with a fixed text
		// and closes.
		Task.Run(() =>
		{
			var response = server.GetContext().Response;
			response.OutputStream.Write(Encoding.UTF8.GetBytes("Two prisoners escaped"));
			response.Close();
		});
		var feed = Obj("Feed").AddComponent<Feed>();
		feed.url = url + "feed.txt";
		// The download finishes on another thread, so frames are polled with a 10 ms sleep, up to
		// 500 times, until myText is set. One more frame then lets OnGUI draw the new text.
		for (int i = 0; i < 500 && feed.myText == null; i++)
		{
			Host.Step(0.02f);
			Thread.Sleep(10);
		}
		Host.Step(0.02f);
		Assert.Equal(new[] { " gooddddd", "Two prisoners escaped" }, System.Linq.Enumerable.Select(GUI.draws, d => d.text));
	}

	[Fact]
	public void TheFlightControlsBoostRollPitchAndYaw()
	{
		var jet = Obj("Jet").AddComponent<flightcontroler>();
		jet.planeModel = Obj("Model");
		jet.rollRate = 30;
		jet.elevatorRate = 20;
		jet.rudderRate = 10;
		Host.HoldButton("Boost", true);
		Host.Run(1f);
		Host.HoldButton("Boost", false);
		// Holding Boost for a second moves the jet about 2.5 units along z.
		Near(2.5f, jet.transform.position.z);
		// Each tuple gives a button, an Euler index (0 x, 1 y, 2 z) and the angle after one second
		// from identity. Rollright at rate 30 gives z of 330 (-30 wrapped), Rise at 20 gives x of
		// 340, and Rudderright at 10 gives y of 10.
		foreach (var (button, axis, degrees) in new[] { ("Rollright", 2, 330f), ("Rise", 0, 340f), ("Rudderright", 1, 10f) })
		{
			jet.transform.rotation = Quaternion.identity;
			Host.HoldButton(button, true);
			Host.Run(1f);
			Host.HoldButton(button, false);
			var angles = jet.transform.eulerAngles;
			Near(degrees, new[] { angles.x, angles.y, angles.z }[axis]);
		}
		// Leaving an object named Track destroys the plane model.
		jet.gameObject.SendMessage("OnTriggerExit", With(Obj("Track")));
		Host.Step(0.02f);
		Assert.False(jet.planeModel);
	}

	[Fact]
	public void SceneProps()
	{
		var lights = Obj("Lights");
		var blinker = Obj("Switch").AddComponent<LightSwitch>();
		blinker.lights = lights;
		blinker.delaytimer = 1;
		var spinner = Obj("Fan").AddComponent<Rotate>();
		spinner.y = 1;
		var door = Obj("Door");
		door.AddComponent<Animator>();
		door.AddComponent<animplay>();
		var gate = Obj("Gate");
		gate.AddComponent<Animator>();
		gate.AddComponent<NewBehaviourScript>();
		var cone = Obj("Cone");
		cone.AddComponent<destroy>();
		Obj("Cam").AddComponent<camfalse>().nunber = 2;
		Obj("Caught").AddComponent<DestroyQaidi>().timer = 1;
		var bridge = Obj("Bridge");
		bridge.AddComponent<Rigidbody>();
		bridge.AddComponent<level8panga>().oktimer = 1;
		var car = With(Obj("Car", "car"));
		Host.Step(0.02f);
		// At start the bridge is frozen and the gate's Animator is off, and both change only on
		// the triggers and timers below.
		Assert.True(bridge.GetComponent<Rigidbody>().isKinematic && !gate.GetComponent<Animator>().enabled);
		foreach (var prop in new[] { door, gate, cone })
			prop.SendMessage(prop == door ? "OnTriggerStay" : "OnTriggerEnter", car);
		Assert.True(door.GetComponent<Animator>().GetBool("open") && gate.GetComponent<Animator>().enabled);
		door.SendMessage("OnTriggerExit", car);
		Assert.False(door.GetComponent<Animator>().GetBool("open"));
		ObjectiveOk.istimeron = true;
		// At 0.38 s the cone and lights remain. By 0.98 s the cone is gone while Caught, with a 1
		// s timer, still shows.
		Host.Run(0.38f);
		Assert.True(cone && lights.activeSelf);
		Host.Run(0.6f);
		Assert.True(!cone && Active("Caught"));
		Near(20, spinner.transform.eulerAngles.y);
		int blinks = 0;
		// Each check runs before its step, so across 50 frames (one second) the lights with a 1 s
		// delay are off exactly once.
		for (int i = 0; i < 50; i++, Host.Step(0.02f))
			if (!lights.activeSelf) blinks++;
		Assert.Equal(1, blinks);
		// Near 2 s, Caught is gone and the bridge is free while Cam, at 2, still shows and turns
		// off within 0.1 s more.
		Assert.True(!Active("Caught") && Active("Cam") && !bridge.GetComponent<Rigidbody>().isKinematic);
		Host.Run(0.1f);
		Assert.False(Active("Cam"));
	}
}
