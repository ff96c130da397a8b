// A stand-in for the Unity engine, not the engine: the scene and the frame step that a host program
// (the example, the tests) drives in the engine's place. Nothing here is part of Unity's own API.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		class Timer { public MonoBehaviour target; public string method; public Object victim; public float due; }
		static readonly List<Timer> timers = new List<Timer>();
		static int pendingLevel = -1;
		static AsyncOperation pendingLoad;
		internal static float now;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static Vector3 mouse;
		internal static Vector2? click;

		/// <summary>Told the build index after a level switch, once the old scene is gone.</summary>
		public static event Action<int> LevelLoaded;
		public static bool quit { get; internal set; }
		/// <summary>What the scripts threw in frames; as in the engine, each is logged and the frame goes on.</summary>
		public static readonly List<Exception> exceptions = new List<Exception>();
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		public static IEnumerable<KeyValuePair<string, string>> Prefs { get { return PlayerPrefs.All(); } }

		/// <summary>Empties the scene, opens the save named by PLAYERPREFS_PATH and sets the level.</summary>
		public static void Begin(int level)
		{
			Clear();
			exceptions.Clear();
			now = 0;
			LevelLoaded = null;
			quit = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.loadedLevel = level;
			PlayerPrefs.Load();
		}

		/// <summary>Input for the next frame: keys held, keys released, touches, a GUI click at a GUI point.</summary>
		public static void SetInput(IEnumerable<KeyCode> down, IEnumerable<KeyCode> up, IEnumerable<Touch> touchList, Vector2? guiClick)
		{
			keys.Clear(); keysUp.Clear(); touches.Clear();
			if (down != null) keys.UnionWith(down);
			if (up != null) keysUp.UnionWith(up);
			if (touchList != null) touches.AddRange(touchList);
			click = guiClick;
			if (touches.Count > 0) mouse = touches[0].position;
		}

		/// <summary>One frame of the given seconds; input runs after the Starts and before the Updates.</summary>
		public static void Step(float seconds, Action input = null)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Live()) Run(b, null);
			input?.Invoke();
			foreach (MonoBehaviour b in Live()) Run(b, "Update");
			foreach (MonoBehaviour b in Live()) Run(b, "OnGUI");
			Timer t;
			while ((t = timers.Find(x => x.due <= now)) != null)
			{
				timers.Remove(t);
				if (t.victim != null) Remove(t.victim);
				else if (t.target) Guard(t.target.GetType().Name + "." + t.method + " on " + t.target.name, () => Call(t.target, t.method));
			}
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy) g.animation?.Advance(Time.deltaTime);
			SetInput(null, null, null, null);
			if (pendingLevel >= 0) Switch();
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour b && Runs(b)) list.Add(b);
			return list;
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		// Start before a behaviour's first frame method; with no method, Start alone.
		static void Run(MonoBehaviour b, string method)
		{
			Guard(b.GetType().Name + "." + (method ?? "Start") + " on " + b.name, () =>
			{
				if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
				if (method != null && Runs(b)) Call(b, method);
			});
		}

		/// <summary>As in the engine, what a script throws is logged and the run goes on.</summary>
		public static void Guard(string what, Action act)
		{
			try { act(); }
			catch (Exception e)
			{
				exceptions.Add(e);
				Console.Error.WriteLine(what + ": " + e.GetType().Name + ": " + e.Message);
			}
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls a method of the behaviour by name, public or not.</summary>
		public static object Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null || b.destroyed) return null;
			try { return m.Invoke(b, args.Length == 0 ? null : args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		public static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (found == null || m.GetParameters().Length < found.GetParameters().Length)) found = m;
			return methods[(type, name)] = found;
		}

		// Awake and OnEnable come while a component is added, unless the host holds them back.
		static List<MonoBehaviour> held;
		public static void HoldAwake() { held = new List<MonoBehaviour>(); }
		public static void ReleaseAwake()
		{
			List<MonoBehaviour> list = held;
			held = null;
			foreach (MonoBehaviour b in list) Added(b);
		}

		internal static void Added(MonoBehaviour b)
		{
			if (held != null) held.Add(b);
			else if (b.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled) Call(b, "OnEnable");
		}

		internal static void Activated(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour b) Wake(b);
			foreach (Transform child in g.transform.children.ToArray()) Activated(child.gameObject);
		}

		internal static void Invoke(MonoBehaviour b, string method, float delay) { timers.Add(new Timer { target = b, method = method, due = now + delay }); }
		internal static void CancelInvoke(MonoBehaviour b, string method) { timers.RemoveAll(t => t.target == b && t.method == method); }
		internal static void Destroy(Object obj, float delay) { if (obj) timers.Add(new Timer { victim = obj, due = now + delay }); }

		static void Remove(Object obj)
		{
			if (obj is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
				g.transform.parent?.children.Remove(g.transform);
				objects.Remove(g);
				foreach (Component c in g.components) c.destroyed = true;
			}
			else if (obj is Component c) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}

		internal static AsyncOperation Load(int level)
		{
			pendingLevel = level;
			return pendingLoad = new AsyncOperation();
		}

		static void Switch()
		{
			int level = pendingLevel;
			Clear();
			Application.loadedLevel = level;
			if (pendingLoad != null) pendingLoad.progress = 1;
			pendingLoad = null;
			LevelLoaded?.Invoke(level);
		}

		static void Clear()
		{
			foreach (GameObject g in objects.ToArray()) Remove(g);
			timers.Clear();
			pendingLevel = -1;
			SetInput(null, null, null, null);
		}
	}
}
