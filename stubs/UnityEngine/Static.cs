// Stand-in for Unity's engine: Time, Input, Screen, Application, Debug, PlayerPrefs, Mathf and Random.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		/// <summary>
		/// This is fixed at 0.02 seconds here; Unity's deltaTime is the real length of the last
		/// frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		internal static HashSet<KeyCode> now = new HashSet<KeyCode>(), next = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; set; }
		public static void SetKeyUp(KeyCode key) { next.Add(key); }
		public static bool GetKeyUp(KeyCode key) { return now.Contains(key); }
	}

	public static class Screen {
		public static int width { get; set; } = 1080;
		public static int height { get; set; } = 1920;
	}

	public static class Application {
		/// <summary>
		/// This is always false here, as in a built player; Unity gives true in the Editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		/// <summary>
		/// This is a fixed string here, not the project's version as in Unity.
		/// </summary>
		public static string version { get { return "1.0"; } }
		public static void LoadLevel(string name) { Engine.load = name; }
		/// <summary>
		/// This only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	// Kept in a file of "key<TAB>value" lines.
	public static class PlayerPrefs {
		static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> data;

		public static string FilePath {
			get { return path; }
			set { path = value; data = null; }
		}

		static Dictionary<string, string> Data {
			get {
				if (data == null) {
					data = new Dictionary<string, string>();
					if (File.Exists(path)) {
						foreach (string line in File.ReadAllLines(path)) {
							int i = line.IndexOf('\t');
							if (i > 0) data[line.Substring(0, i)] = line.Substring(i + 1);
						}
					}
				}
				return data;
			}
		}

		static void Set(string key, string value) {
			Data[key] = value ?? "";
			File.WriteAllLines(path, data.Select(kv => kv.Key + "\t" + kv.Value));
		}

		public static bool HasKey(string key) { return Data.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue = 0) {
			string s;
			int v;
			return Data.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString()); }

		public static string GetString(string key, string defaultValue = "") {
			string s;
			return Data.TryGetValue(key, out s) ? s : defaultValue;
		}

		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Mathf {
		internal static float Clamp01(float t) { return t < 0 ? 0 : t > 1 ? 1 : t; }
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static float Round(float f) { return (float)Math.Round(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float SmoothStep(float from, float to, float t) {
			t = Clamp01(t);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}
	}

	public static class Random {
		static readonly System.Random r = new System.Random();

		public static float Range(float min, float max) { return min + (float)r.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : r.Next(min, max); }
	}
}
