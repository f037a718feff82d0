// Stand-in for Unity's engine: Time, PlayerPrefs, Input, Application, Debug and SceneManager, as the
// game's scripts use them. The few members that only the host calls are marked so.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;

		internal static void Reset() { deltaTime = time = 0f; frameCount = 0; timeScale = 1f; }
	}

	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }

		/// <summary>Host only: every key with its value, in key order.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All() { return values.ToArray(); }
	}

	public enum KeyCode { A, Escape, LeftArrow, RightArrow }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static Touch[] current = new Touch[0];

		public static bool multiTouchEnabled { get; set; } = true;
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }
		public static bool GetKey(KeyCode key) { return pressed.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }

		/// <summary>Host only: the key goes down for the next frame.</summary>
		public static void PressKey(KeyCode key) { pressed.Add(key); }

		/// <summary>Host only: one finger touches for the next frame.</summary>
		public static void SetTouch(Vector2 position, TouchPhase phase) { current = new[] { new Touch { position = position, phase = phase } }; }

		internal static void Clear() { pressed.Clear(); current = new Touch[0]; }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		/// <summary>Settable here so that the host can take the internet away.</summary>
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static event Action quitting;
		public static event Action<string, string, LogType> logMessageReceived;

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			quitting?.Invoke();
		}

		internal static void Log(string text, string trace, LogType type) { logMessageReceived?.Invoke(text, trace, type); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Application.Log(message?.ToString(), "", LogType.Log);
		}

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine(exception);
			Application.Log(exception.Message, exception.StackTrace, LogType.Exception);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene goes at the end of the frame and is built again by its registered builder.</summary>
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(sceneBuildIndex); }
	}
}
