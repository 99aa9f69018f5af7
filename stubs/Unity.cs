// Stand-in for the Unity engine (UnityEngine and its UI, EventSystems and SceneManagement
// namespaces): only the members that the game's scripts call, doing the work in memory, with no
// renderer, physics or device behind them. Host.cs beside it plays the engine's frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False once destroyed, as Unity's own check does.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static void Destroy(Object obj, float t = 0) { Host.destroys.Add((obj, Time.now + t)); }

		/// <summary>
		/// Children are not copied, unlike Unity, which clones the whole hierarchy. The components
		/// are shallow copies, so their references to other objects still point at the original's
		/// objects.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in original.components.Skip(1)) // the first is the Transform, the copy has its own
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// This only sets the flag, unlike Unity, which also runs OnEnable or OnDisable at once.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// Find and the tag look-ups see only active objects.
		public static GameObject Find(string name) { return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		// Calls the method, private ones too, on each component that has it.
		public void SendMessage(string method, object value)
		{
			foreach (var c in components.ToArray())
				Host.Call(c, method, value);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs the method, private ones too, once that much scaled time has passed.
		public void Invoke(string method, float time) { Host.invokes.Add((this, method, Time.now + time)); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }

		/// <summary>
		/// Positions are not relative to the parent here, so moving a parent leaves its children
		/// where they are, unlike Unity.
		/// </summary>
		public void SetParent(Transform p) { parent = p; }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		// Along and about the object's own axes, as Unity's Space.Self.
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }

		public void LookAt(Transform target)
		{
			var d = target.position - position;
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + -b; }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	// Unity's Euler angles apply z, then x, then y, which is what CreateFromYawPitchRoll does.
	public struct Quaternion
	{
		N.Quaternion q;

		public static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion { q = a.q * b.q }; }

		public static Vector3 operator *(Quaternion a, Vector3 v)
		{
			var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), a.q);
			return new Vector3(r.X, r.Y, r.Z);
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * new Vector3(0, 0, 1), r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(MathF.Atan2(f.x, f.z)), Degrees(MathF.Atan2(r.y, u.y)));
			}
		}

		static float Degrees(float radians) { return (radians * Mathf.Rad2Deg % 360 + 360) % 360; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float Rad2Deg = 180 / MathF.PI, Deg2Rad = MathF.PI / 180;
		public static float Atan2(float y, float x) { return MathF.Atan2(y, x); }
		public static float Sin(float f) { return MathF.Sin(f); }
		public static float Cos(float f) { return MathF.Cos(f); }
	}

	public static class Time
	{
		internal static float now;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 720, unlike Unity, which reports the real display's size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>();
		/// <summary>
		/// The only buttons held are names given to Host.HoldButton; there is no input axis or
		/// device behind them.
		/// </summary>
		public static bool GetButton(string name) { return held.Contains(name); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print(message + ""); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The load happens at the end of the frame.
		public static void LoadLevel(int index) { Host.pending = index; }
		public static void LoadLevel(string name) { Host.pending = Host.scenes.FindIndex(s => s.name == name); }
		public static void OpenURL(string url) { Host.Print("Open URL " + url); }
		public static void Quit() { Host.Print("Quit"); }
	}

	// Kept in memory; Save writes them to playerprefs.txt in the working folder, which a later run reads.
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				return values ??= File.Exists(FileName)
					? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
		}

		internal static void Clear() { values = new Dictionary<string, int>(); }
		public static int GetInt(string key) { return Values.TryGetValue(key, out var v) ? v : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true, isKinematic;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetTrigger(string name) { parameters[name] = true; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		// The playing position in seconds, which the host moves on each frame; Play starts it over.
		public float time { get; internal set; }
		public void Play() { isPlaying = true; time = 0; }
		public void Stop() { isPlaying = false; }
	}

	public class GUISkin : Object { }

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	// The renderer's part: each draw of the frame is kept for the host to read.
	public static class GUI
	{
		public static GUISkin skin;
		public static readonly List<(Rect rect, string text, Texture texture)> draws = new List<(Rect, string, Texture)>();
		public static void Box(Rect position, string text) { draws.Add((position, text, null)); }
		public static void Label(Rect position, string text) { draws.Add((position, text, null)); }
		public static void DrawTexture(Rect position, Texture image) { draws.Add((position, null, image)); }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<string> download;

		public WWW(string url) { download = client.GetStringAsync(url); }
		public bool isDone { get { return download.IsCompleted; } }
		public string text { get { return download.IsCompletedSuccessfully ? download.Result : ""; } }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement
{
	// AdInitialization names this namespace and uses nothing from it.
	internal static class Placeholder { }
}
