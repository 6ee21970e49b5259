// Part of the plain stand-in for the Unity engine (see README): time, screen, input, application, saved preferences and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size that nothing here changes, whereas Unity reports the real window.
		/// </summary>
		public static int width = 1440, height = 920;
		public static bool showCursor = true, lockCursor, autorotateToLandscapeLeft, autorotateToLandscapeRight;
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		/// <summary>
		/// Neither this nor Quit opens anything or ends the process: each only adds a line to the
		/// engine's events, as Debug.Log does below instead of writing to a console.
		/// </summary>
		public static void OpenURL(string url) { Engine.Events.Add("url " + url); }
		public static void Quit() { Engine.Events.Add("quit"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Events.Add("log " + message); }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	// Kept in a file in the user's application data, so that they last from one run to the next.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string file { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "ATGun", "playerprefs.txt"); } }

		static Dictionary<string, string> all
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
					}
				return values;
			}
		}

		public static int GetInt(string key) { string v; int i; return all.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0; }
		public static void SetInt(string key, int value) { all[key] = value.ToString(); }
		public static string GetString(string key) { string v; return all.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { all[key] = value ?? ""; }
		public static bool HasKey(string key) { return all.ContainsKey(key); }
		public static void DeleteAll() { all.Clear(); Save(); }
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in all) lines.Add(kv.Key + "\t" + kv.Value.Replace("\n", "\\n"));
			File.WriteAllLines(file, lines);
		}
	}

	public enum KeyCode { Space, Escape, Mouse0 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	// Set by the host before each frame; a key is down or up in one frame only.
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		public static Vector3 mousePosition { get; set; }
		public static Touch[] touches { get; set; } = new Touch[0];
		public static int touchCount { get { return touches == null ? 0 : touches.Length; } }

		internal static void Clear() { held.Clear(); before.Clear(); touches = new Touch[0]; mousePosition = Vector3.zero; }
		internal static void EndFrame() { before = new HashSet<string>(held); }
		public static void Hold(string key, bool down) { if (down) held.Add(key); else held.Remove(key); }

		static string Name(KeyCode k) { return k == KeyCode.Mouse0 ? "mouse 0" : k.ToString().ToLower(); }
		/// <summary>
		/// Only Fire1 and Jump are mapped, each to one key; any other name is read as a key name
		/// instead of throwing, as Unity does for a button that is not set up.
		/// </summary>
		static string Button(string b) { return b == "Fire1" ? "mouse 0" : b == "Jump" ? "space" : b; }

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return held.Contains(name) && !before.Contains(name); }
		public static bool GetKeyUp(string name) { return !held.Contains(name) && before.Contains(name); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
		public static bool GetButtonDown(string button) { return GetKeyDown(Button(button)); }
		public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp("mouse " + button); }
		// Only "Mouse X" is asked for: as on a phone, the mouse follows the first touch's move in the frame.
		public static float GetAxis(string axis) { return axis == "Mouse X" && touchCount > 0 && touches[0].phase == TouchPhase.Moved ? touches[0].deltaPosition.x : 0; }
		public static Touch GetTouch(int index) { return touches[index]; }
	}
}
