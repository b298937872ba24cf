// Stand-in for UnityEngine (Unity's engine API): Application, Time, Debug, PlayerPrefs, Resources, TextAsset, Handheld.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WebGLPlayer = 17 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public class AsyncOperation : YieldInstruction { public bool isDone { get { return true; } } public float progress { get { return 1f; } } public bool allowSceneActivation = true; }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return true; } }
		public static bool runInBackground;
		public static int targetFrameRate = -1;
		public static string version = "1.0";
		public static string bundleIdentifier = "com.example.cricket";
		public static string identifier { get { return bundleIdentifier; } }
		public static string productName = "Cricket";
		public static string companyName = "Company";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static string persistentDataPath { get { return AppContext.BaseDirectory; } }
		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
		public static string temporaryCachePath { get { return Path.GetTempPath(); } }
		public static int loadedLevel { get { return Engine.level; } }
		public static string loadedLevelName { get { return Engine.levelName; } }
		public static int levelCount { get { return Engine.scenes.Count; } }
		public static bool isLoadingLevel { get { return false; } }
		public static void LoadLevel(int index) { Engine.RequestLoad(index, false); }
		public static void LoadLevel(string name) { Engine.RequestLoad(Index(name), false); }
		public static void LoadLevelAdditive(int index) { Engine.RequestLoad(index, true); }
		public static void LoadLevelAdditive(string name) { Engine.RequestLoad(Index(name), true); }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
		public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return new AsyncOperation(); }
		static int Index(string name) { int i = Engine.SceneIndex(name); if (i < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return i; }
		public static void Quit() { if (Engine.quit) return; Debug.Log("Application.Quit"); Engine.quit = true; Engine.Broadcast("OnApplicationQuit", null); }
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void CaptureScreenshot(string file) { Debug.Log("CaptureScreenshot: " + file); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float unscaledDeltaTime { get { return 0.02f; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } set { } }
		public static float time { get { return (float)Engine.time; } }
		public static float fixedTime { get { return (float)Engine.time; } }
		public static float unscaledTime { get { return Engine.frameCount * 0.02f; } }
		public static float realtimeSinceStartup { get { return Engine.frameCount * 0.02f; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.time - Engine.levelTime); } }
		public static int frameCount { get { return Engine.frameCount; } }
	}

	public static class Debug
	{
		public static Action<string> Output = Console.WriteLine;
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Output(message == null ? "Null" : message.ToString()); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Log(message); }
		public static void LogWarning(object message, Object context) { Log(message); }
		public static void LogError(object message) { Log(message); }
		public static void LogError(object message, Object context) { Log(message); }
		public static void LogException(Exception e) { Output(e.ToString()); }
		public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { Log(string.Format(format, args)); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c, float d = 0f) { }
		public static void DrawRay(Vector3 a, Vector3 dir) { }
		public static void DrawRay(Vector3 a, Vector3 dir, Color c, float d = 0f) { }
		public static void Break() { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints;
		static Dictionary<string, float> floats;
		static Dictionary<string, string> strings;
		static string _path;
		static PlayerPrefs()
		{
			var p = Environment.GetEnvironmentVariable("UNITY_PREFS");
			path = string.IsNullOrEmpty(p) ? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json") : p;
		}
		public static string path { get { return _path; } set { _path = value; Load(); } }
		class Store { public Dictionary<string, int> ints { get; set; } public Dictionary<string, float> floats { get; set; } public Dictionary<string, string> strings { get; set; } }
		internal static void Load()
		{
			Store s = null;
			try { if (File.Exists(_path)) s = JsonSerializer.Deserialize<Store>(File.ReadAllText(_path)); }
			catch (Exception e) { Debug.LogError("PlayerPrefs: cannot read " + _path + ": " + e.Message); }
			ints = s?.ints ?? new Dictionary<string, int>();
			floats = s?.floats ?? new Dictionary<string, float>();
			strings = s?.strings ?? new Dictionary<string, string>();
		}
		public static void Save()
		{
			var dir = Path.GetDirectoryName(Path.GetFullPath(_path));
			Directory.CreateDirectory(dir);
			File.WriteAllText(_path, JsonSerializer.Serialize(new Store { ints = ints, floats = floats, strings = strings }, new JsonSerializerOptions { WriteIndented = true }));
		}
		static void Drop(string key) { ints.Remove(key); floats.Remove(key); strings.Remove(key); }
		public static void SetInt(string key, int v) { Drop(key); ints[key] = v; Save(); }
		public static void SetFloat(string key, float v) { Drop(key); floats[key] = v; Save(); }
		public static void SetString(string key, string v) { Drop(key); strings[key] = v; Save(); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { int v; return ints.TryGetValue(key, out v) ? v : def; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float def) { float v; return floats.TryGetValue(key, out v) ? v : def; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { string v; return strings.TryGetValue(key, out v) ? v : def; }
		public static bool HasKey(string key) { return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key); }
		public static void DeleteKey(string key) { Drop(key); Save(); }
		public static void DeleteAll() { ints.Clear(); floats.Clear(); strings.Clear(); Save(); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text ?? ""); } }
		public TextAsset() { }
		public TextAsset(string text) { this.text = text; }
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			if (type.IsAssignableFrom(typeof(GameObject)) && type != typeof(Object) || type == typeof(Object))
				foreach (var p in Engine.prefabs) if (p.name == path || p.name == Path.GetFileName(path)) return p;
			if (!type.IsAssignableFrom(typeof(TextAsset))) return null;
			foreach (var ext in new[] { ".json", ".txt", ".bytes", "" })
			{
				var f = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
				if (File.Exists(f)) return new TextAsset(File.ReadAllText(f)) { name = Path.GetFileName(path) };
			}
			return null;
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
		public static void UnloadAsset(Object o) { }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
	}
}
