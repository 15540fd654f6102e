// Stand-in for Unity's PlayerPrefs: kept in memory; Save writes them to a plain text file, one
// "int key=value" or "string key=value" a line, that is read again on first use.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class PlayerPrefs {
		public static string path = "playerprefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object>();
					foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0]) {
						string[] typeAndRest = line.Split(' ', 2);
						string[] keyAndValue = typeAndRest.Length == 2 ? typeAndRest[1].Split('=', 2) : new string[0];
						if (keyAndValue.Length == 2) {
							prefs[keyAndValue[0]] = typeAndRest[0] == "int" ? int.Parse(keyAndValue[1]) : keyAndValue[1];
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Prefs.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static void DeleteKey(string key) => Prefs.Remove(key);
		public static void DeleteAll() => Prefs.Clear();

		/// <summary>
		/// The prefs are written only when this is called; Unity also writes preferences on its own
		/// when the application quits.
		/// </summary>
		public static void Save() => File.WriteAllLines(path, Prefs.Select(p => (p.Value is int ? "int " : "string ") + p.Key + "=" + p.Value));
	}
}
