// Stand-in for UnityEngine (Unity's engine API): Application, Time, Debug, PlayerPrefs, Resources, TextAsset, Handheld.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void LoadLevel(int index) { Engine.RequestLoad(index, false); }
		public static void LoadLevel(string name) { Engine.RequestLoad(Index(name), false); }
		public static void LoadLevelAdditive(string name) { Engine.RequestLoad(Index(name), true); }
		static int Index(string name) { int i = Engine.SceneIndex(name); if (i < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return i; }
		public static void Quit() { if (Engine.quit) return; Debug.Log("Application.Quit"); Engine.quit = true; Engine.Broadcast("OnApplicationQuit", null); }
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// A fixed 0.02 seconds per frame, scaled by timeScale, where Unity measures the real time
		/// between frames.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float time { get { return (float)Engine.time; } }
	}

	public static class Debug
	{
		public static Action<string> Output = Console.WriteLine;
		public static void Log(object message) { Output(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message) { Log(message); }
		public static void LogException(Exception e) { Output(e.ToString()); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints;
		static Dictionary<string, string> strings;
		static string _path;
		static PlayerPrefs()
		{
			var p = Environment.GetEnvironmentVariable("UNITY_PREFS");
			path = string.IsNullOrEmpty(p) ? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json") : p;
		}
		public static string path { get { return _path; } set { _path = value; Load(); } }
		class Store { public Dictionary<string, int> ints { get; set; } public Dictionary<string, string> strings { get; set; } }
		internal static void Load()
		{
			Store s = null;
			try { if (File.Exists(_path)) s = JsonSerializer.Deserialize<Store>(File.ReadAllText(_path)); }
			catch (Exception e) { Debug.LogError("PlayerPrefs: cannot read " + _path + ": " + e.Message); }
			ints = s?.ints ?? new Dictionary<string, int>();
			strings = s?.strings ?? new Dictionary<string, string>();
		}
		public static void Save()
		{
			var dir = Path.GetDirectoryName(Path.GetFullPath(_path));
			Directory.CreateDirectory(dir);
			File.WriteAllText(_path, JsonSerializer.Serialize(new Store { ints = ints, strings = strings }, new JsonSerializerOptions { WriteIndented = true }));
		}
		static void Drop(string key) { ints.Remove(key); strings.Remove(key); }
		/// <summary>
		/// Each set writes the whole file at once, where Unity writes changes to disk only on Save
		/// or at quit.
		/// </summary>
		public static void SetInt(string key, int v) { Drop(key); ints[key] = v; Save(); }
		public static void SetString(string key, string v) { Drop(key); strings[key] = v; Save(); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { int v; return ints.TryGetValue(key, out v) ? v : def; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { string v; return strings.TryGetValue(key, out v) ? v : def; }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public TextAsset(string text) { this.text = text; }
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		/// <summary>
		/// Only a TextAsset read from a .json file under Resources can come back, and a type a
		/// TextAsset does not fit gives null, where Unity loads assets of any type.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			if (!type.IsAssignableFrom(typeof(TextAsset))) return null;
			var f = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (File.Exists(f)) return new TextAsset(File.ReadAllText(f)) { name = Path.GetFileName(path) };
			return null;
		}
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
	}
}
