// Starts a level as the example does, with a save of the test's own, and reads what it shows.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static StringWriter Output;

	static readonly string SavePath = Path.Combine(Path.GetTempPath(), "archery-tests-playerprefs.txt");

	// The scripts' statics start as in a new program; the save holds "key=value" lines.
	public static Session Start(int level, params string[] save)
	{
		File.WriteAllLines(SavePath, save);
		return Again(level);
	}

	// A new run of the program on the save that the last run left.
	public static Session Again(int level)
	{
		foreach (Type t in typeof(LiveMenu).Assembly.GetTypes())
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", SavePath);
		Application.platform = RuntimePlatform.Android;
		Console.SetOut(Output = new StringWriter());
		return new Session(level);
	}

	public static Session Run(this Session s, params string[] commands)
	{
		foreach (string c in commands) s.Do(c);
		Assert.Empty(Host.exceptions);
		return s;
	}

	public static GameObject Obj(string name) { return Host.Objects.FirstOrDefault(g => g.name == name); }
	public static bool Shown(string name) { return Obj(name)?.activeInHierarchy == true; }
	public static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }
	public static string Label(string name) { return Get<Text>(name).text; }
	public static string Pref(string key) { return Host.Prefs.FirstOrDefault(kv => kv.Key == key).Value; }

	// What the save file holds, as the next run would load it.
	public static string Saved(string key)
	{
		string line = File.ReadAllLines(Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")).FirstOrDefault(l => l.StartsWith(key + "="));
		return line?.Substring(key.Length + 1);
	}
}
