// Stand-in for the rest of UnityEngine that the scripts call: screen, time, random numbers, scene
// loading, saved preferences, renderers, texts, sounds (silent) and the on-screen keyboard.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Screen {
		public static int width { get; set; } = 960;
		public static int height { get; set; } = 640;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Time {
		// Every frame lasts the same 0.02 s of game time.
		public static float deltaTime {
			get { return 0.02f; }
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		// From min up to, not including, max.
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Application {
		// The scene that the host registered under that name replaces the loaded one at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.pendingScene = name;
		}

		public static AsyncOperation LoadLevelAsync(string levelName) {
			return Engine.pendingAsync = new AsyncOperation { sceneName = levelName };
		}
	}

	// The scene loads once allowSceneActivation is true.
	public class AsyncOperation {
		internal string sceneName;
		public bool allowSceneActivation { get; set; } = true;
	}

	// Kept in a file in the working directory: loaded on first use, written by Save.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> saved;

		static Dictionary<string, object> prefs {
			get {
				if(saved == null) {
					saved = new Dictionary<string, object>();
					if(File.Exists(file))
						foreach(string line in File.ReadAllLines(file)) {
							string[] part = line.Split('\t', 3);
							saved[part[0]] = part[1] == "int" ? int.Parse(part[2]) : part[2];
						}
				}
				return saved;
			}
		}

		public static bool HasKey(string key) {
			return prefs.ContainsKey(key);
		}

		public static int GetInt(string key) {
			return prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}

		public static string GetString(string key) {
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue) {
			return prefs.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, object> pref in prefs)
				lines.Add(pref.Key + "\t" + (pref.Value is int ? "int" : "string") + "\t" + pref.Value);
			File.WriteAllLines(file, lines);
		}

		public static void DeleteAll() {
			saved = new Dictionary<string, object>();
			File.Delete(file);
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Material : Object {
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
		public Material material { get; set; }

		public Material sharedMaterial {
			get { return material; }
		}
	}

	public class TextMesh : Component {
		public string text { get; set; } = "";
	}

	public class AudioSource : Component {
		public void Play() {
		}
	}

	public enum TouchScreenKeyboardType { Default, NamePhonePad }

	// The host sets the text that the player types.
	public class TouchScreenKeyboard {
		public string text { get; set; }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert) {
			return Engine.keyboard = new TouchScreenKeyboard { text = text };
		}
	}
}
