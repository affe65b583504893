// Part of the Unity engine stand-in: PlayerPrefs, kept in memory and saved to the file the host names.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		static string file;
		static bool loaded = true;

		/// <summary>
		/// Stand-in only: null keeps the store in memory only. Once set, the first use reads the store
		/// from that file (empty when there is no file yet) and Save writes it there, as
		/// { "ints": { key: value }, "strings": { key: value } }.
		/// </summary>
		public static string filePath {
			get { return file; }
			set {
				file = value;
				loaded = value == null;
			}
		}

		static Dictionary<string, object> Store {
			get {
				if (!loaded) {
					loaded = true;
					store.Clear();
					if (File.Exists(file)) Read(File.ReadAllText(file));
				}
				return store;
			}
		}

		static void Read(string json) {
			using (JsonDocument doc = JsonDocument.Parse(json)) {
				if (doc.RootElement.TryGetProperty("ints", out JsonElement ints))
					foreach (JsonProperty p in ints.EnumerateObject()) store[p.Name] = p.Value.GetInt32();
				if (doc.RootElement.TryGetProperty("strings", out JsonElement strings))
					foreach (JsonProperty p in strings.EnumerateObject()) store[p.Name] = p.Value.GetString();
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Store.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => Store[key] = value;

		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Store.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => Store[key] = value;

		public static bool HasKey(string key) => Store.ContainsKey(key);
		public static void DeleteKey(string key) => Store.Remove(key);
		public static void DeleteAll() => Store.Clear();

		public static void Save() {
			if (file == null) return;
			var ints = new SortedDictionary<string, int>();
			var strings = new SortedDictionary<string, string>();
			foreach (KeyValuePair<string, object> p in Store) {
				if (p.Value is int i) ints[p.Key] = i;
				else strings[p.Key] = (string)p.Value;
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(file));
			Directory.CreateDirectory(dir);
			File.WriteAllText(file, JsonSerializer.Serialize(new { ints, strings }, new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
