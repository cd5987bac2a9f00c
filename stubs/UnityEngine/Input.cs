// Stand-in for the Unity engine (not the engine): input, screen, time, the application,
// PlayerPrefs and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	// The host sets these through Engine; a press or release lasts one frame.
	public static class Input
	{
		internal static bool held, pressed, released;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && pressed;
		}

		public static bool GetMouseButtonUp (int button) {
			return button == 0 && released;
		}

		public static bool GetMouseButton (int button) {
			return button == 0 && held;
		}

		public static bool GetKeyDown (KeyCode key) {
			return keys.Contains (key);
		}
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The scene loads at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static void Quit () {
			Engine.Print ("quit");
			Engine.Quitting = true;
		}

		public static void OpenURL (string url) {
			Engine.Print ("url " + url);
		}
	}

	// Ints kept in playerprefs.txt (KEY=VALUE lines) in the working folder, read at first use,
	// written by Save.
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, int> stored;

		static Dictionary<string, int> values {
			get {
				if (stored == null)
					stored = File.Exists (file) ? File.ReadAllLines (file).Select (line => line.Split ('='))
						.ToDictionary (pair => pair[0], pair => int.Parse (pair[1])) : new Dictionary<string, int> ();
				return stored;
			}
		}

		public static int GetInt (string key) {
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static bool HasKey (string key) {
			return values.ContainsKey (key);
		}

		public static void DeleteAll () {
			values.Clear ();
		}

		public static void Save () {
			File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Resources
	{
		// A Texture2D of that name when Resources/name.* lies beside the program, else null.
		public static Object Load (string path) {
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists (folder) && Directory.EnumerateFiles (folder, path + ".*").Any ();
			return found ? new Texture2D { name = path } : null;
		}
	}
}
