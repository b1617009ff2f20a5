/*
 * Stand-in for the Unity engine's runtime services (UnityEngine.Time, Application, Screen, Debug,
 * Random, PlayerPrefs, Input, GUILayout, Gizmos). The host sets the input of each frame and the
 * platform; PlayerPrefs writes through to the file the host names, or stays in memory without one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, WindowsPlayer, Android }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape, Home, M }

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static int frameCount;
		/// <summary>
		/// Each frame lasts a fixed 1/30 s here, while Unity measures the real time between frames.
		/// </summary>
		public static float unscaledDeltaTime { get { return 1 / 30f; } }
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is always 1280 by 720 in this stub, unlike Unity, which reports the real
		/// resolution.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static void LoadLevel(string name)
		{
			if (PlayerLoop.scenes.ContainsKey(name)) PlayerLoop.pendingScene = name;
			else Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			PlayerLoop.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception e)
		{
			// Only the first three lines of the exception text are printed, where Unity logs it
			// whole.
			Console.WriteLine("Exception: " + string.Join("\n", e.ToString().Split('\n').Take(3)));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static void InitState(int seed) { generator = new System.Random(seed); }
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>Backs the store with a file (read now, written on every change); null keeps it in memory.</summary>
		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] f = line.Split('\t');
				if (f.Length < 3) continue;
				values[f[0]] = f[1] == "int" ? int.Parse(f[2]) : f[1] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
			}
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void DeleteAll() { values.Clear(); Save(); }

		static void Set(string key, object value)
		{
			values[key] = value;
			// Each change is written to the file at once here, while Unity writes PlayerPrefs to
			// disk on Save or when the application quits.
			Save();
		}

		public static void Save()
		{
			if (file == null) return;
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t"
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static readonly HashSet<string> keysDown = new HashSet<string>();
		public static readonly HashSet<string> keysHeld = new HashSet<string>();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLower()); }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static bool GetKey(string name) { return keysHeld.Contains(name) || keysDown.Contains(name); }
		public static bool GetMouseButtonDown(int button) { return mouseButtonsDown.Contains(button); }

		/// <summary>Forgets the input of one frame: touches, keys pressed and mouse clicks.</summary>
		public static void Clear()
		{
			touches = new Touch[0];
			keysDown.Clear();
			keysHeld.Clear();
			mouseButtonsDown.Clear();
		}
	}

	public class GUILayoutOption { }

	public static class GUILayout
	{
		/// <summary>What the last OnGUI drew: labels as they are, buttons in brackets.</summary>
		public static readonly List<string> texts = new List<string>();
		/// <summary>The button label the host clicks for the next frame.</summary>
		public static string clicked;

		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static void Label(string text, params GUILayoutOption[] options) { texts.Add(text); }

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			texts.Add("[" + text + "]");
			return text == clicked;
		}
	}

	public static class Gizmos
	{
		public static Color color;
		/// <summary>
		/// Draws nothing here, unlike Unity, which shows the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 from, Vector3 direction) { }
	}
}
