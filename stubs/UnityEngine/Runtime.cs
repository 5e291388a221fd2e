// Stand-in for the Unity engine: Time, Application, PlayerPrefs, Debug, Resources, Input, Screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		static float s_Scale = 1;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Returns deltaTime unsmoothed, unlike Unity, which averages it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return s_Scale; } set { s_Scale = value; } }
		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			deltaTime = step * s_Scale;
			time += deltaTime;
			realtimeSinceStartup += step;
		}
		internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; realtimeSinceStartup = 0; s_Scale = 1; }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		static string s_DataPath;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// Always reports a local network, unlike Unity, which reports the device's actual
		/// connection.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		/// <summary>The player's data folder: set by the host (--data, GAME_DATA), else ~/.local/share/match3.</summary>
		public static string persistentDataPath
		{
			get
			{
				if (s_DataPath == null)
					persistentDataPath = Environment.GetEnvironmentVariable("GAME_DATA")
						?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "match3");
				return s_DataPath;
			}
			// Unity's persistentDataPath has no setter; here setting it creates the folder and
			// makes PlayerPrefs reread its file.
			set { s_DataPath = value.Replace('\\', '/').TrimEnd('/'); Directory.CreateDirectory(s_DataPath); PlayerPrefs.Reload(); }
		}
		/// <summary>The game's data beside the build (src/Resources copied to the output).</summary>
		public static string dataPath { get { return Path.Combine(AppContext.BaseDirectory, "Resources").Replace('\\', '/'); } }
		public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

		public static void LoadLevel(string name) { Engine.RequestScene(name); }
		public static void LoadLevel(int index) { Engine.RequestScene(Engine.SceneName(index)); }
		/// <summary>
		/// Only logs the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url + " (no device here)"); }
		public static void CaptureScreenshot(string file)
		{
			string path = Path.IsPathRooted(file) ? file : Path.Combine(persistentDataPath, file);
			// Writes a blank 1x1 image instead of the screen contents Unity would capture.
			File.WriteAllBytes(path, new Texture2D(1, 1).EncodeToPNG());
			Debug.Log("Application.CaptureScreenshot " + path + " (blank image)");
		}
	}

	/// <summary>Kept in a file under Application.persistentDataPath, written on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_Values;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		internal static void Reload() { s_Values = null; }
		static Dictionary<string, string> Values
		{
			get
			{
				if (s_Values == null)
				{
					string f = FilePath;
					s_Values = File.Exists(f) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(f)) : new Dictionary<string, string>();
				}
				return s_Values;
			}
		}
		/// <summary>
		/// Every set writes the whole file at once, whereas Unity keeps changes in memory until
		/// Save or quit.
		/// </summary>
		static void Set(string key, string value) { Values[key] = value; Save(); }
		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Values)); }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return Values.TryGetValue(key, out v) ? v : defaultValue; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v; int i; return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue; }
	}

	public static class Debug
	{
		/// <summary>Where the log goes (standard output; the host may point it elsewhere).</summary>
		public static TextWriter Out = Console.Out;
		public static void Log(object message) { Out.WriteLine(message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Out.WriteLine("Warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Out.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception e) { Out.WriteLine("Exception: " + e); }
	}

	public static class Resources
	{
		static readonly string[] TextExtensions = { ".txt", ".json", ".bytes", ".xml", ".csv", ".tsv", "" };

		/// <summary>A registered prefab; a TextAsset from a file under Resources/; else a blank placeholder.</summary>
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			if (type == typeof(Object) || type == typeof(GameObject))
			{
				GameObject prefab = Engine.LoadPrefab(path);
				if (prefab != null) return prefab;
			}
			if (type == typeof(Object) || type == typeof(TextAsset))
			{
				foreach (string ext in TextExtensions)
				{
					string file = Path.Combine(Application.dataPath, path + ext);
					if (File.Exists(file)) return new TextAsset { name = Path.GetFileName(path), m_Bytes = File.ReadAllBytes(file) };
				}
				if (type == typeof(TextAsset)) return null;
			}
			string name = path.Substring(path.LastIndexOf('/') + 1);
			// A missing path gives a named blank object here, where Unity's Resources.Load gives
			// null.
			if (type == typeof(Object) || type == typeof(GameObject)) return Engine.BlankAsset(name);
			if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && !typeof(Component).IsAssignableFrom(type))
			{
				Object blank = (Object)Activator.CreateInstance(type, true);
				blank.name = name;
				return blank;
			}
			return null;
		}
	}

	public enum KeyCode { None, Escape, Home, Menu, Space, Return, Q, A, W, S, D }

	public static class Input
	{
		static readonly HashSet<KeyCode> s_Pending = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
		/// <summary>The host presses a key: it reads as down during the next frame.</summary>
		public static void PressKey(KeyCode key) { s_Pending.Add(key); }
		internal static void BeginFrame() { s_Down.Clear(); s_Down.UnionWith(s_Pending); s_Pending.Clear(); }
		public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}
}
