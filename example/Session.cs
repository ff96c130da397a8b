// Plays the Unity engine's part for the game's scripts: lays out the objects that the scripts find by
// name or tag, wires each added script's fields as a scene would, runs frames and feeds typed input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Session
{
	/// <summary>
	/// Each frame that the session steps lasts this long in unscaled seconds; Host.Step multiplies
	/// it by Time.timeScale, so at a timeScale of 0.5 each frame advances the game by 1/120 s.
	/// </summary>
	const float Frame = 1f / 60;
	/// <summary>
	/// Game is the assembly that holds the game's scripts and Engine the one that holds GameObject;
	/// TypeNamed searches both, while Wire fills fields only on Game types.
	/// </summary>
	static readonly Assembly Game = typeof(LiveMenu).Assembly, Engine = typeof(GameObject).Assembly;
	/// <summary>
	/// Value makes a fresh named instance for a field of any of these types, or of a subtype, and
	/// five for an array of them.
	/// </summary>
	static readonly Type[] Assets = { typeof(Texture), typeof(AudioClip), typeof(AnimationClip), typeof(Material), typeof(GUISkin) };

	public Session(int level)
	{
		// Begin resets LevelLoaded to null, so the handler has to be attached after it. Because a
		// level switch removes every object, Layout runs again on each load.
		Host.Begin(level);
		Host.LevelLoaded += n => { Console.WriteLine("loaded level " + n); Layout(); };
		Layout();
	}

	public void Run(TextReader input)
	{
		string line;
		// Quit is checked before each read, so once a command makes the game quit, no later line
		// is read.
		while (!Host.quit && (line = input.ReadLine()) != null)
			Do(line);
	}

	// The objects that the scripts find by name or tag, and the archer's rig that FireButton reads.
	static void Layout()
	{
		GameObject archer = Make("ArcherPlayer", null, typeof(Animation), typeof(CapsuleCollider));
		// The scene's setting for the held crouch: the clip keeps its last frame until the archer stands.
		archer.animation["archerCrouchBow_Take 001"].wrapMode = WrapMode.ClampForever;
		GameObject quiver = Make("quiver", archer);
		// Special gives FireButton the quiver's children 0 and 1, so this count must stay at least
		// two.
		for (int i = 0; i < 2; i++)
		{
			GameObject arrow = Make("arrow" + i, quiver);
			Make("arrowHead" + i, arrow, typeof(Renderer));
			Make("arrowBody" + i, arrow, typeof(Renderer));
		}
		Make("Bip01_R_Hand", archer);
		GameObject leftHand = Make("Bip01_L_Hand", archer);
		Make("bow", leftHand);
		Make("bowStringHand", leftHand, typeof(stickTo));
		Make("horseSaddle", null, typeof(Animation));
		// Make takes no tag, so tags are set on its result; Camera.main finds the camera by the
		// MainCamera tag.
		Make("Player", null, typeof(PlayerRelativeControl), typeof(SmoothLookAttt)).tag = "Player";
		Make("MainCamera", null, typeof(Camera)).tag = "MainCamera";
		Make("GameMusic", null, typeof(AudioSource));
	}

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	public void Do(string line)
	{
		// A null separator array splits on any whitespace, and dropping empty entries lets words
		// be separated by several spaces; blank lines and lines starting with # do nothing.
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		// A missing word, a bad number or an unknown key name each end up as "cannot read"; for
		// example, "move Player 1 2" has no w[4]. Any other exception is not caught here.
		try
		{
			switch (w[0])
			{
				case "add": Add(w[1], w.Skip(2)); break;
				// Need prints a message and returns null for an unknown name, so that name is
				// skipped and the others are still switched.
				case "on": case "off": foreach (string n in w.Skip(1)) Need(n)?.SetActive(w[0] == "on"); break;
				case "tag": Need(w[1]).tag = w[2]; break;
				case "move": Need(w[1]).transform.position = new Vector3(Num(w[2]), Num(w[3]), Num(w[4])); break;
				case "click": Click(w[1]); break;
				case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); break;
				case "tap": Tap(Num(w[1]), Num(w[2])); break;
				case "enter": Enter(w[1], w[2]); break;
				// The wait is rounded to whole frames, so "wait 1" steps 60 frames and "wait
				// 0.005" steps none. The loop stops early if the game quits.
				case "wait": for (int i = (int)Math.Round(Num(w[1]) / Frame); i > 0 && !Host.quit; i--) Host.Step(Frame); break;
				case "show": if (w.Length > 1) Show(w[1]); else Show(); break;
				default: Console.WriteLine("no such command: " + w[0]); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("cannot read: " + line);
		}
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// The object of that name, active or not, the exact name before one that differs in case only.
	static GameObject Find(string name)
	{
		GameObject[] all = Host.Objects.ToArray();
		// The exact name wins. "player" finds "Player" only when no object is named "player"
		// exactly.
		return all.FirstOrDefault(g => g.name == name) ?? all.FirstOrDefault(g => string.Equals(g.name, name, StringComparison.OrdinalIgnoreCase));
	}

	static GameObject Need(string name)
	{
		GameObject g = Find(name);
		if (g == null) Console.WriteLine("no object named " + name);
		return g;
	}

	static Type TypeNamed(string name)
	{
		// Game types are listed first, so they win over an engine type of the same short name.
		// Only Component types qualify.
		return Game.GetTypes().Concat(Engine.GetTypes()).FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
	}

	public void Add(string name, IEnumerable<string> components)
	{
		GameObject g = Find(name);
		// A found active object is reused, an inactive one is switched on, and a missing one is
		// created.
		if (g == null || !g.activeSelf) { g = g ?? new GameObject(name); g.SetActive(true); }
		// Holding Awake until every added component is wired lets Awake and OnEnable see the
		// fields that a scene would have set.
		Host.HoldAwake();
		List<Component> added = new List<Component>();
		if (g.GetComponent<AudioSource>() == null) g.AddComponent<AudioSource>();
		foreach (string c in components)
		{
			Type t = TypeNamed(c);
			if (t == null) Console.WriteLine("no component named " + c);
			else added.Add(g.AddComponent(t));
		}
		// Value may append components that it creates, so the loop goes by index against the
		// growing Count. That way those components are wired too; a foreach would throw on the
		// change.
		for (int i = 0; i < added.Count; i++) Wire(added[i], added);
		Host.ReleaseAwake();
	}

	// Sets each public reference field that a scene would have set and that is still null.
	static void Wire(Component c, List<Component> added)
	{
		if (c.GetType().Assembly != Game) return;
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// GetValue boxes value types, so they never read as null; only null reference fields
			// are filled.
			if (f.IsDefined(typeof(NonSerializedAttribute)) || f.GetValue(c) != null) continue;
			object v = Special(c, f) ?? Value(f.Name, f.FieldType, added);
			if (v != null) f.SetValue(c, v);
		}
	}

	// FireButton holds the archer's rig: its arrows, hand and animation.
	static object Special(Component c, FieldInfo f)
	{
		if (!(c is FireButton)) return null;
		GameObject archer = Find("ArcherPlayer");
		switch (f.Name)
		{
			case "arrows": return Enumerable.Range(0, 2).Select(i => archer.transform.Find("quiver").GetChild(i).gameObject).ToArray();
			case "rightHand": return archer.transform.Find("Bip01_R_Hand");
			case "animcheck": return archer.animation;
			default: return null;
		}
	}

	/// <summary>
	/// A component field is resolved in this order: the component on the object named like the
	/// field; then, for game types only, the first such component on any object; then a new one on
	/// the named object or on a new object. For example, a field named GameMusic of type
	/// AudioSource gets the source laid out on GameMusic.
	/// </summary>
	static object Value(string name, Type type, List<Component> added)
	{
		GameObject named = Find(name);
		if (type == typeof(GameObject))
		{
			if (named != null) return named;
			GameObject g = new GameObject(name);
			// A made-up GameObject starts inactive, so none of its scripts run until something
			// activates it.
			g.SetActive(false);
			return g;
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			Component on = named?.GetComponent(type);
			if (on != null) return on;
			if (type.Assembly == Game)
			{
				on = Host.Objects.Select(o => o.GetComponent(type)).FirstOrDefault(x => x != null);
				if (on != null) return on;
			}
			GameObject holder = named ?? new GameObject(name);
			if (type == typeof(Transform)) return holder.transform;
			on = holder.AddComponent(type);
			// The new component is queued so that Add wires its own fields as well.
			added.Add(on);
			return on;
		}
		if (type == typeof(GUIStyle)) return new GUIStyle { name = name };
		if (Assets.Any(a => a.IsAssignableFrom(type)))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			// A skin gets five custom styles; a field named skin gets styles skin0 to skin4.
			if (asset is GUISkin skin) skin.customStyles = Enumerable.Range(0, 5).Select(i => new GUIStyle { name = name + i }).ToArray();
			return asset;
		}
		if (type.IsArray && Assets.Any(a => a.IsAssignableFrom(type.GetElementType())))
		{
			Array list = Array.CreateInstance(type.GetElementType(), 5);
			// A field named clips of type AudioClip[] gets clips0 to clips4.
			for (int i = 0; i < 5; i++) list.SetValue(Value(name + i, type.GetElementType(), added), i);
			return list;
		}
		return null;
	}

	// What a UI button does: calls the public method of the component that has it, in a frame.
	void Click(string target)
	{
		// The last dot splits the target, so "a.b.Play" calls Play on object "a.b". With no dot,
		// Substring throws an ArgumentOutOfRangeException, which Do reports as "cannot read".
		int dot = target.LastIndexOf('.');
		GameObject g = Need(target.Substring(0, dot));
		if (g == null) return;
		string method = target.Substring(dot + 1);
		// Only a public, parameterless instance method qualifies, and the first MonoBehaviour that
		// has one is chosen.
		Component c = g.GetComponents().FirstOrDefault(x => x is MonoBehaviour && x.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null) != null);
		if (c == null) { Console.WriteLine("no method " + method + " on " + g.name); return; }
		// The call runs inside a frame, after the Starts and before the Updates, and Guard logs
		// what it throws.
		Host.Step(Frame, () => Host.Guard(target, () => Host.Call((MonoBehaviour)c, method)));
	}

	// The key is down for one frame and comes up in the next.
	static void Key(KeyCode key)
	{
		Host.SetInput(new[] { key }, null, null, null);
		Host.Step(Frame);
		// Passing null for the touches and click clears them, so this frame carries only the key's
		// release.
		Host.SetInput(null, new[] { key }, null, null);
		Host.Step(Frame);
	}

	// A touch at a screen point, begun in one frame and ended in the next, and a click there for the GUI.
	static void Tap(float x, float y)
	{
		Vector2 p = new Vector2(x, y);
		Host.SetInput(null, null, new[] { new Touch { position = p, phase = TouchPhase.Began } }, null);
		Host.Step(Frame);
		// GUI y counts down from the top, screen y up from the bottom. With a screen 600 high, a
		// tap at y 100 clicks the GUI at y 500.
		Host.SetInput(null, null, new[] { new Touch { position = p, phase = TouchPhase.Ended } }, new Vector2(x, Screen.height - y));
		Host.Step(Frame);
	}

	// OnTriggerEnter on the object's scripts with the other's collider; no physics is simulated.
	static void Enter(string name, string otherName)
	{
		GameObject g = Need(name), other = Need(otherName);
		if (g == null || other == null) return;
		// A bare Collider is added and kept when the other object has none, so the script never
		// receives null.
		Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
		Host.Step(Frame, () =>
		{
			foreach (Component c in g.GetComponents())
				if (c is MonoBehaviour b && Host.Method(b.GetType(), "OnTriggerEnter") != null) Host.Guard(name + ".OnTriggerEnter", () => Host.Call(b, "OnTriggerEnter", collider));
		});
	}

	/// <summary>
	/// Escaping newlines keeps each text on one output line.
	/// </summary>
	static string Text(string s) { return "\"" + s.Replace("\n", "\\n") + "\""; }

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		GameObject[] all = Host.Objects.ToArray();
		Console.WriteLine("active: " + string.Join(", ", all.Where(g => g.activeInHierarchy).Select(g => g.name)));
		foreach (GameObject g in all)
			if (g.GetComponent<Text>() is Text t) Console.WriteLine("text " + g.name + ": " + Text(t.text));
		foreach (KeyValuePair<string, string> kv in Host.Prefs) Console.WriteLine("pref " + kv.Key + " = " + kv.Value);
	}

	static void Show(string name)
	{
		GameObject g = Need(name);
		if (g == null) return;
		Console.WriteLine(g.name + " at " + g.transform.position + ", active " + g.activeSelf + ", in hierarchy " + g.activeInHierarchy);
		foreach (Component c in g.GetComponents())
		{
			// Enabled is read by reflection, since components here do not share one enabled
			// property; a type without one prints no enabled state.
			PropertyInfo on = c.GetType().GetProperty("enabled");
			Console.WriteLine("  " + c.GetType().Name + (on == null ? "" : ", enabled " + on.GetValue(c)));
		}
		// Only enabled states are listed, with time to two decimals.
		if (g.animation != null)
			foreach (AnimationState s in g.animation)
				if (s.enabled) Console.WriteLine("  playing " + s.name + ": time " + s.time.ToString("F2", CultureInfo.InvariantCulture) + ", speed " + s.speed.ToString(CultureInfo.InvariantCulture));
	}
}
