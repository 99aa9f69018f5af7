using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the app does: the example's scenes registered, no ads set up, no button held.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Scenes.Register();
		AirPlaneButtonController.pressing = left.leftpressing = right.rightpressing = landed.pressing = false;
		GamePlayController.isnextlevel = ObjectiveOk.istimeron = AppController.iscoplevelfailed = nPickupPriso.isprisonpickup = false;
		AppController.counter = LevelSelection.count = 0;
	}

	protected static readonly PointerEventData Tap = new PointerEventData();

	// The networks named get ready, as the splash's set-up makes them.
	protected static void Ready(params string[] networks)
	{
		if (networks.Contains("Unity Ads")) UnityEngine.Advertisements.Advertisement.Initialize("game");
		if (networks.Contains("AdMob"))
		{
			admob.Admob.Instance().initAdmob("banner", "interstitial");
			admob.Admob.Instance().loadInterstitial();
		}
		if (networks.Contains("Heyzap"))
		{
			Heyzap.HeyzapAds.Start("publisher", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
			Heyzap.HZInterstitialAd.Fetch();
		}
		if (networks.Contains("StartApp")) StartApp.StartAppWrapper.init();
	}

	protected static string[] AdsShown()
	{
		return Host.Output.Where(l => l.StartsWith("Ad shown: ")).Select(l => l.Substring(10)).ToArray();
	}

	protected static string[] Banners() { return admob.Admob.Instance().banners.OrderBy(b => b, System.StringComparer.Ordinal).ToArray(); }

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Step(0.02f);
		Host.Step(0.02f);
	}

	// Level button count + 1 chosen, GamePlay loaded, objective not yet tapped.
	protected static void StartLevel(int count)
	{
		LevelSelection.count = count;
		Load("GamePlay");
	}

	protected static T Find<T>() where T : Component { return GameObject.FindObjectOfType<T>(); }

	protected static bool Active(string name) { return GameObject.Find(name); }

	protected static GameObject Obj(string name, string tag = "Untagged", bool active = true)
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		return go;
	}

	protected static GameObject[] Objs(string name, int n, bool active = true)
	{
		return Enumerable.Range(0, n).Select(i => Obj(name + i, active: active)).ToArray();
	}

	protected static Collider With(GameObject go) { return go.AddComponent<Collider>(); }

	// The object is still hidden 0.1 s before the given time and shows 0.1 s after it.
	protected static void ShowsAfter(float seconds, string name)
	{
		Host.Run(seconds - 0.1f);
		Assert.False(Active(name));
		Host.Run(0.2f);
		Assert.True(Active(name));
	}

	protected static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.1f, expected + 0.1f); }
}
