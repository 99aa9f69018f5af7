// Stand-in for the Unity player's frame loop, host side: the scenes in build order, the frames
// with their lifecycle calls, invokes, coroutines, destroys and scene loads, the buttons held and
// what the game printed. The example and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static readonly List<(Component owner, IEnumerator routine)> coroutines = new List<(Component, IEnumerator)>();
		internal static int? pending;

		// Every line the game printed, ads and URLs included.
		public static readonly List<string> Output = new List<string>();

		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		public static void HoldButton(string name, bool down)
		{
			if (down) Input.held.Add(name); else Input.held.Remove(name);
		}

		// Starts afresh: no scenes, objects, saved values or ads; the game's statics live on.
		public static void Reset()
		{
			foreach (var list in new IList[] { scenes, invokes, destroys, coroutines, GameObject.all, Output, GUI.draws })
				list.Clear();
			pending = null;
			Input.held.Clear();
			Time.timeScale = 1;
			PlayerPrefs.Clear();
			admob.Admob.Reset();
			Advertisements.Advertisement.Initialize(null);
			Heyzap.HeyzapAds.Reset();
			StartApp.StartAppWrapper.Reset();
			RCC_Settings.Reset();
		}

		public static void Run(float seconds, float frame = 0.02f)
		{
			for (float t = frame; t < seconds + frame / 2; t += frame)
				Step(frame);
		}

		// One frame of the given unscaled length, in Unity's order.
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			var live = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList();
			foreach (var c in live.Where(c => !c.awoken).ToList())
			{
				c.awoken = true;
				Call(c, "Awake");
			}
			foreach (var c in live.Where(c => !c.started && Enabled(c)).ToList())
			{
				c.started = true;
				if (Call(c, "Start") is IEnumerator routine && routine.MoveNext())
					coroutines.Add((c, routine));
			}
			Each("Update");
			foreach (var source in live.OfType<AudioSource>().Where(a => a.isPlaying))
				source.time += seconds;
			foreach (var co in coroutines.ToList())
				if (!co.owner || !(co.routine.Current is WWW www && !www.isDone) && !co.routine.MoveNext())
					coroutines.Remove(co);
			foreach (var due in invokes.Where(i => i.due <= Time.now).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(due);
				if (due.owner) Call(due.owner, due.method);
			}
			GUI.draws.Clear();
			Each("OnGUI");
			foreach (var due in destroys.Where(d => d.due <= Time.now).ToList())
			{
				destroys.Remove(due);
				Remove(due.obj);
			}
			if (pending is int index)
			{
				pending = null;
				GameObject.all.ToList().ForEach(Remove);
				invokes.Clear();
				destroys.Clear();
				coroutines.Clear();
				Application.loadedLevel = index;
				scenes[index].build();
			}
		}

		internal static void Print(string line)
		{
			Console.WriteLine(line);
			Output.Add(line);
		}

		// Lifecycle and message methods are found by name, private ones included, and by their
		// parameters' exact types, as Unity's messages want them.
		internal static object Call(Component c, string method, params object[] args)
		{
			var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x =>
				x.Name == method && x.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select(a => a.GetType())));
			return m == null ? null : m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static bool Enabled(Component c) { return !(c is Behaviour b) || b.enabled; }

		static void Each(string method)
		{
			foreach (var c in GameObject.all.SelectMany(g => g.components).ToList())
				if (c && c.started && Enabled(c) && c.gameObject.activeInHierarchy)
					Call(c, method);
		}

		static void Remove(Object obj)
		{
			if (!obj) return;
			obj.destroyed = true;
			if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			var go = (GameObject)obj;
			GameObject.all.Remove(go);
			go.components.ForEach(x => x.destroyed = true);
			GameObject.all.Where(g => g.transform.parent == go.transform).ToList().ForEach(Remove);
		}
	}
}
