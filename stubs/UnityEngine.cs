// A plain stand-in for the Unity engine, which is not on these machines: only the types and members
// that the game's scripts call, plus Engine, through which the host steps frames, loads its scenes
// and feeds input. Nothing is rendered; GUI draws are recorded so that the host can print them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		public static void DontDestroyOnLoad (Object o)
		{
			((o as Component)?.gameObject ?? (GameObject)o).keep = true;
		}

		/// <summary>
		/// Given a component, this stub destroys its whole GameObject with every component, unlike
		/// Unity, which removes only that component.
		/// </summary>
		public static void DestroyImmediate (Object o)
		{
			GameObject g = (o as Component)?.gameObject ?? (GameObject)o;
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			Engine.objects.Remove (g);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, keep;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
			AddComponent<Transform> ();
		}

		public bool activeSelf { get { return active; } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public void SetActive (bool value) { active = value; }
		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			return c;
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (Component c in components.ToArray ())
				Engine.Call (c, methodName, value);
		}

		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (g => g.active && g.name == name); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		/// <summary>
		/// A tag that is not defined gives an empty array here, and null from
		/// FindGameObjectWithTag, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.objects.Where (g => g.active && g.tag == tag).ToArray (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print (object message) { Console.Error.WriteLine (message); }

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Pending { target = this, method = methodName, due = Engine.time + time });
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Engine.Call (this, methodName, null));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Step (new Engine.Pending { target = this, routine = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Rotate (float x, float y, float z) { rotation = rotation * Quaternion.Euler (x, y, z); }

		public void LookAt (Vector3 point)
		{
			Vector3 d = point - position;
			float flat = (float)Math.Sqrt (d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler (-(float)Math.Atan2 (d.y, flat) * 57.29578f, (float)Math.Atan2 (d.x, d.z) * 57.29578f, 0);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		N.Quaternion q;
		public static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }

		// The engine turns about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { q = Axis (N.Vector3.UnitY, y) * Axis (N.Vector3.UnitX, x) * Axis (N.Vector3.UnitZ, z) };
		}

		static N.Quaternion Axis (N.Vector3 axis, float degrees) { return N.Quaternion.CreateFromAxisAngle (axis, degrees * (float)Math.PI / 180); }
		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion { q = a.q * b.q }; }

		public static Vector3 operator * (Quaternion a, Vector3 v)
		{
			N.Vector3 r = N.Vector3.Transform (new N.Vector3 (v.x, v.y, v.z), a.q);
			return new Vector3 (r.X, r.Y, r.Z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public bool Contains (Vector3 p) { return Contains ((Vector2)p); }
		public override string ToString () { return string.Format ("({0:0.#}, {1:0.#}, {2:0.#} x {3:0.#})", x, y, width, height); }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static float Abs (float f) { return Math.Abs (f); }
		/// <summary>
		/// Math.Clamp throws when min is greater than max, unlike Unity's Mathf.Clamp, which
		/// returns a value without throwing.
		/// </summary>
		public static float Clamp (float value, float min, float max) { return Math.Clamp (value, min, max); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp (t, 0f, 1f); }
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random ();
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}

	public static class Time
	{
		public const float step = 1 / 60f;
		public static float timeScale = 1;
		/// <summary>
		/// Every frame is a fixed 1/60 second times timeScale, unlike Unity, where deltaTime
		/// follows the measured frame time.
		/// </summary>
		public static float deltaTime { get { return step * timeScale; } }
		public static float time { get { return (float)Engine.time; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Touch GetTouch (int index) { return Engine.touches[index]; }
		public static bool GetKeyDown (KeyCode key) { return GetKeyDown (key.ToString ()); }
		public static bool GetKeyDown (string name) { return Engine.keysDown.Contains (name.ToLower ()); }
		public static bool GetKeyUp (KeyCode key) { return Engine.keysUp.Contains (key.ToString ().ToLower ()); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 by 1080, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	/// <summary>Kept in a plain key=value file, written on every change.</summary>
	public static class PlayerPrefs
	{
		internal static string file;
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) { return values.TryGetValue (key, out int v) ? v : 0; }

		public static void SetInt (string key, int value)
		{
			if (values.TryGetValue (key, out int v) && v == value)
				return;
			values[key] = value;
			File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;
		internal int level;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index) { Engine.nextLevel = index; }

		public static AsyncOperation LoadLevelAsync (int index)
		{
			AsyncOperation op = new AsyncOperation { level = index };
			Engine.loads.Add (op);
			return op;
		}

		public static void Quit () { Engine.Log ("application quit"); Engine.quit = true; }
		public static void OpenURL (string url) { Engine.Log ("open url " + url); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Does nothing, as this stub plays no sound; Unity's Stop halts the playing clip.
		/// </summary>
		public void Stop () { }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public static class Resources
	{
		/// <summary>
		/// Looks only for a PNG under a Resources folder beside the program and returns a blank 64
		/// by 64 texture or null. Unity instead loads an asset of any type from the build's
		/// Resources folders.
		/// </summary>
		public static Object Load (string path)
		{
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Texture2D (64, 64) { name = path };
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class GUI
	{
		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.drawn.Add (string.Format ("{0} at {1} angle {2:0.#}", image ? image.name : "nothing", position, Engine.guiAngle));
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint) { Engine.guiAngle += angle; }
	}

	/// <summary>
	/// Not an engine type: the host's handle on the frame. Each frame runs, for behaviours on active
	/// objects, Awake once, Start once, Update, then due Invokes and coroutine steps, then OnGUI; then a
	/// requested scene replaces the current one.
	/// </summary>
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly List<Touch> touches = new List<Touch> ();
		public static readonly HashSet<string> keysDown = new HashSet<string> (), keysUp = new HashSet<string> ();
		public static readonly List<string> drawn = new List<string> (), log = new List<string> ();
		public static bool quit;
		internal static double time;
		internal static int frame, nextLevel = -1;
		internal static float guiAngle;
		internal static readonly List<Pending> invokes = new List<Pending> (), routines = new List<Pending> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		static Action<int> buildScene;

		/// <summary>Resets the engine, reads the prefs file and builds scene 0.</summary>
		public static void Start (string prefsFile, Action<int> sceneBuilder)
		{
			objects.Clear (); invokes.Clear (); routines.Clear (); loads.Clear (); log.Clear (); drawn.Clear ();
			quit = false; time = 0; frame = 0; Time.timeScale = 1; AudioListener.volume = 1;
			PlayerPrefs.file = prefsFile;
			PlayerPrefs.values.Clear ();
			if (File.Exists (prefsFile))
				foreach (string[] kv in File.ReadAllLines (prefsFile).Select (l => l.Split ('=')).Where (kv => kv.Length == 2))
					PlayerPrefs.values[kv[0].Trim ()] = int.Parse (kv[1]);
			buildScene = sceneBuilder;
			Load (0);
		}

		/// <summary>Lines that the stand-ins log, also written to standard output.</summary>
		public static void Log (string line)
		{
			log.Add (line);
			Console.WriteLine (line);
		}

		public static void Frame ()
		{
			frame++;
			time += Time.deltaTime;
			List<MonoBehaviour> all = objects.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour b in all.Where (b => !b.awoken).ToList ())
				if (b.gameObject.active && !b.destroyed) { b.awoken = true; Call (b, "Awake", null); }
			foreach (MonoBehaviour b in all)
				if (!b.started && Runs (b)) { b.started = true; Call (b, "Start", null); }
			foreach (MonoBehaviour b in all)
				if (b.started && Runs (b)) Call (b, "Update", null);
			foreach (Pending p in invokes.Where (p => p.due <= time + 1e-6).ToList ()) {
				invokes.Remove (p);
				if (!p.target.destroyed) Call (p.target, p.method, null);
			}
			foreach (Pending p in routines.Where (p => p.frame < frame && p.due <= time + 1e-6).ToList ()) {
				routines.Remove (p);
				if (!p.target.destroyed) Step (p);
			}
			drawn.Clear ();
			foreach (MonoBehaviour b in all)
				if (b.started && Runs (b)) { guiAngle = 0; Call (b, "OnGUI", null); }
			foreach (AsyncOperation op in loads.ToList ()) {
				op.progress = Math.Min (1, op.progress + 0.25f);
				if (op.progress >= 1) { loads.Remove (op); Load (op.level); op.isDone = true; }
			}
			if (nextLevel >= 0) Load (nextLevel);
		}

		static bool Runs (MonoBehaviour b) { return b.enabled && b.gameObject.active && !b.destroyed; }

		static void Load (int level)
		{
			nextLevel = -1;
			foreach (GameObject g in objects.Where (g => !g.keep).ToList ())
				Object.DestroyImmediate (g);
			invokes.RemoveAll (p => p.target.destroyed);
			routines.RemoveAll (p => p.target.destroyed);
			Application.loadedLevel = level;
			buildScene (level);
		}

		internal static void Step (Pending p)
		{
			try {
				if (!p.routine.MoveNext ())
					return;
			} catch (Exception e) {
				Console.Error.WriteLine (p.target.GetType ().Name + " coroutine: " + e.Message);
				return;
			}
			WaitForSeconds w = p.routine.Current as WaitForSeconds;
			p.due = time + (w != null ? w.seconds : 0);
			p.frame = frame;
			routines.Add (p);
		}

		/// <summary>Calls a script's method by name, private ones too; an exception is logged.</summary>
		internal static object Call (Component c, string method, object arg)
		{
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters ().Length != (arg == null ? 0 : 1))
				return null;
			try {
				return m.Invoke (c, arg == null ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (c.GetType ().Name + "." + method + ": " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
				return null;
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}
