// Stand-in for the Unity engine (the host program, not rebuilt here): objects, components, the
// frame loop, Invoke, scene loading and the small services the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }

	public class Object
	{
		string ownName;
		internal bool destroyedSelf;
		internal virtual bool destroyed => destroyedSelf;
		public virtual string name { get => ownName; set => ownName = value; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => o is Object u ? this == u : o is null && destroyed;
		public override int GetHashCode() => base.GetHashCode();

		// A destroyed object compares equal to null from then on, as in Unity.
		public static void Destroy(Object o)
		{
			// A GameObject is destroyed at once here, children first, unlike Unity, which destroys
			// it only after the current frame's Update loop, so here it already compares equal to
			// null within the same frame.
			if (o is GameObject g) Host.destroy(g);
			else if (o is Component c) { c.destroyedSelf = true; c.gameObject.components.Remove(c); }
		}
		public static void DontDestroyOnLoad(Object o) => (o as GameObject ?? (o as Component)?.gameObject).kept = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal bool keptInHierarchy => kept || transform.parent != null && transform.parent.gameObject.keptInHierarchy;
		/// <summary>
		/// Only the flag changes here, unlike Unity, where SetActive also sends OnEnable or
		/// OnDisable to the object's behaviours.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			// Awake waits for the next Host.Step here, unlike Unity, which calls it inside
			// AddComponent when the object is active.
			if (c is MonoBehaviour m) Host.pendingAwake.Add(m);
			return c;
		}
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		// Only active objects are found, as in Unity.
		public static GameObject Find(string name) => Host.live().FirstOrDefault(o => o.name == name);
		/// <summary>
		/// A tag that is not defined just finds nothing here, unlike Unity, which throws for an
		/// undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Host.live().FirstOrDefault(o => o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.live().Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal override bool destroyed => destroyedSelf || gameObject.destroyed;
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so changing it sends no OnEnable or OnDisable, as Unity's enabled
		/// property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		// Calls the named method, private ones too, after that much scaled time.
		public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Pending(this, methodName, Time.time + time));
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Vector3 forward = new Vector3(0, 0, 1);
		public Vector3 localScale = Vector3.one;

		// Children move with their parent; rotation is kept only as the forward direction.
		public Vector3 position
		{
			get => up == null ? local : up.position + local;
			set => local = up == null ? value : value - up.position;
		}
		public Transform parent
		{
			get => up;
			set { Vector3 p = position; up?.children.Remove(this); up = value; up?.children.Add(this); position = p; }
		}
		public Transform GetChild(int i) => children[i];
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			if (d.magnitude > 0) forward = d.normalized;
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 d = p - position, f = forward;
			Vector3 right = Vector3.Cross(new Vector3(0, 1, 0), f).normalized;
			if (right.magnitude == 0) right = new Vector3(1, 0, 0);
			Vector3 u = Vector3.Cross(f, right);
			return new Vector3(Vector3.Dot(d, right) / localScale.x, Vector3.Dot(d, u) / localScale.y, Vector3.Dot(d, f) / localScale.z);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum RuntimePlatform { WindowsPlayer, LinuxPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static bool isEditor => false;
		/// <summary>
		/// These values are fixed whatever machine runs this, unlike Unity, which reports whether
		/// it is in the editor and the platform it is running on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate;
		// At the end of the frame every object that is not kept goes, and the scene's builder runs.
		public static void LoadLevel(string name) => Host.pendingLevel = name;
	}

	// The player loop that Unity runs: the host registers scene builders and steps frames.
	public static class Host
	{
		public class Pending
		{
			public Component target; public string method; public float due;
			public Pending(Component target, string method, float due) { this.target = target; this.method = method; this.due = due; }
		}
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static string pendingLevel;
		static float fixedTime;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static int errors;
		public static Action<string> output = Console.WriteLine;

		internal static IEnumerable<GameObject> live() => objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy);
		public static int pendingCount => invokes.Count + Animator.events.Count;

		public static void Reset()
		{
			foreach (GameObject o in objects.ToList()) destroy(o);
			pendingAwake.Clear(); invokes.Clear(); Animator.events.Clear(); Physics.contacts.Clear();
			pendingLevel = null; errors = 0; Time.time = 0; fixedTime = 0; Time.timeScale = 1f;
			PlayerPrefs.DeleteAll();
		}

		public static void LoadLevel(string name)
		{
			foreach (GameObject o in objects.ToList())
				if (!o.keptInHierarchy) destroy(o);
			invokes.RemoveAll(p => p.target.destroyed);
			Animator.events.RemoveAll(p => p.target.destroyed);
			scenes[name]();
		}

		internal static void destroy(GameObject g)
		{
			foreach (Transform c in g.transform.children.ToList()) destroy(c.gameObject);
			g.destroyedSelf = true;
			objects.Remove(g);
			g.transform.parent?.children.Remove(g.transform);
		}

		static IEnumerable<MonoBehaviour> behaviours() =>
			live().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !pendingAwake.Contains(b)).ToList();

		// One frame of dt seconds of real time.
		public static void Step(float dt)
		{
			foreach (MonoBehaviour b in pendingAwake.ToList())
				if (b.destroyed) pendingAwake.Remove(b);
				else if (b.gameObject.activeInHierarchy) { pendingAwake.Remove(b); Send(b, "Awake"); }
			foreach (MonoBehaviour b in behaviours())
				if (!b.started && !b.destroyed) { b.started = true; Send(b, "Start"); }

			float scaled = dt * Time.timeScale;
			for (fixedTime += scaled; fixedTime > Time.fixedDeltaTime / 2; fixedTime -= Time.fixedDeltaTime)
			{
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour b in behaviours()) if (b.started && !b.destroyed) Send(b, "FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Time.deltaTime = scaled;
			Time.time += scaled;
			foreach (MonoBehaviour b in behaviours()) if (b.started && !b.destroyed) Send(b, "Update");
			runDue(invokes, p => Send((MonoBehaviour)p.target, p.method));
			runDue(Animator.events, p => SendMessage(p.target.gameObject, p.method));
			foreach (MonoBehaviour b in behaviours()) if (b.started && !b.destroyed) Send(b, "LateUpdate");
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadLevel(name);
			}
		}

		// Invokes and clip events that are due, in their order, where their object is still there.
		static void runDue(List<Pending> pending, Action<Pending> run)
		{
			foreach (Pending p in pending.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToList())
			{
				pending.Remove(p);
				if (!p.target.destroyed) run(p);
			}
		}

		// Unity's messages: the named method, public or not, where the behaviour has one.
		public static bool Send(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = null;
			for (Type t = b.GetType(); m == null && t != null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null,
					args.Select(a => a.GetType()).ToArray(), null);
			if (m == null) return false;
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e)
			{
				errors++;
				output("error: " + b.GetType().Name + "." + method + ": " + e.InnerException);
			}
			return true;
		}

		public static void SendMessage(GameObject g, string method, params object[] args)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, method, args);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints are kept here, in memory for this process and cleared by Host.Reset, unlike
		/// Unity's PlayerPrefs, which also hold floats and strings and keep them on disk between
		/// runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Resources
	{
		public static string root = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
		// A texture from the game's Resources folder, or null where there is no file.
		public static Object Load(string path)
		{
			string file = System.IO.Path.Combine(root, path + ".png");
			// Only the .png file's existence is checked and a bare named Texture2D comes back,
			// unlike Unity, which loads the asset itself, whatever its type.
			return System.IO.File.Exists(file) ? new Texture2D { name = path } : null;
		}
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static void InitState(int seed) => rng = new System.Random(seed);
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static int Min(int a, int b) => Math.Min(a, b);
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Debug
	{
		public static void Log(object message) => Host.output("log: " + message);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this / magnitude : zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator /(Vector3 a, float f) => new Vector3(a.x / f, a.y / f, a.z / f);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Math.Clamp(t, 0f, 1f); return a + (b - a) * t; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1);
		public static Color green => new Color(0, 1, 0);
	}
}
