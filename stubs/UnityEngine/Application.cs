// Stand-in for the Unity engine: the application, saved preferences and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName = string.Empty;
		/// <summary>
		/// Set by the host; a folder that outlives the run.
		/// </summary>
		public static string persistentDataPath = string.Empty;
		public static int targetFrameRate;

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.toLoad = name;
		}

		/// <summary>
		/// The run ends after the frame.
		/// </summary>
		public static void Quit() {
			Engine.quit = true;
		}
	}

	/// <summary>
	/// Kept in prefs.txt in persistentDataPath, a key=value a line.
	/// </summary>
	public static class PlayerPrefs {
		private static string file {
			get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); }
		}

		private static Dictionary<string, int> read() {
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if(!File.Exists(file)) return prefs;
			foreach(string line in File.ReadAllLines(file)) {
				string[] pair = line.Split('=');
				prefs[pair[0]] = int.Parse(pair[1]);
			}
			return prefs;
		}

		public static int GetInt(string key) {
			int value;
			return read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> prefs = read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug {
		/// <summary>
		/// Not part of Unity's API: where the host reads the log.
		/// </summary>
		public static Action<string> logged;

		public static void Log(object message) {
			if(logged != null) logged("log " + message);
		}

		public static void LogException(Exception e, string where) {
			if(logged != null) logged("error " + e.GetType().Name + " in " + where + ": " + e.Message);
		}
	}
}
