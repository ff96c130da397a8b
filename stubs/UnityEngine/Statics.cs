// A stand-in for the Unity engine, not the engine: time, saves, the application, input, the screen and GUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		/// <summary>The frame's seconds times timeScale, set by the host's frame step.</summary>
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// Kept in memory and written by Save() to a plain text file, one "key=value" line each, which the
	/// next run loads. The file is PLAYERPREFS_PATH, or playerprefs.txt in the working folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static bool loaded;
		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }

		internal static void Load()
		{
			values.Clear();
			loaded = true;
			if (!File.Exists(Path)) return;
			foreach (string line in File.ReadAllLines(Path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}

		static string Get(string key) { if (!loaded) Load(); return values.TryGetValue(key, out string v) ? v : null; }
		static void Set(string key, string value) { if (!loaded) Load(); values[key] = value; }
		internal static IEnumerable<KeyValuePair<string, string>> All() { if (!loaded) Load(); return new SortedDictionary<string, string>(values, StringComparer.Ordinal); }

		public static int GetInt(string key) { int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v); return v; }
		public static float GetFloat(string key) { float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float v); return v; }
		public static string GetString(string key) { return Get(key) ?? ""; }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in All()) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(Path, lines);
		}
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		/// <summary>The switch comes at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.Load(index); }
		public static AsyncOperation LoadLevelAsync(int index) { return Host.Load(index); }
		public static void Quit() { Console.WriteLine("Application.Quit: the game would close"); Host.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL: would open " + url); }
	}

	public enum KeyCode { None, T, Y, Escape, LeftControl }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Host.keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Host.keysUp.Contains(key); }
		public static int touchCount { get { return Host.touches.Count; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static Vector3 mousePosition { get { return Host.mouse; } }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Nothing is drawn; a button is pressed when the host's click falls inside it in that frame.</summary>
	public static class GUI
	{
		public static int depth { get; set; }
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; }
		public static bool Button(Rect position, string text, GUIStyle style) { return Host.click.HasValue && position.Contains(Host.click.Value); }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public enum EventType { Repaint }

	// The host calls OnGUI once a frame, and that call stands for the frame's repaint.
	public class Event
	{
		public static Event current { get; } = new Event();
		public EventType type { get { return EventType.Repaint; } }
	}

	public static class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
