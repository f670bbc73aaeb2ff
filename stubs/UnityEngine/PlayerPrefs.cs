/*
 * Stand-in for the Unity engine's PlayerPrefs: int, float and string values by key, held in memory
 * for the run. When the setting PLAYER_PREFS names a file, they are kept there between launches, as
 * on a device: Load reads it at a launch, Save writes it ("key": [type, value] in JSON). All lets
 * the driver list them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        // Driver: every key and its value.
        public static IReadOnlyDictionary<string, object> All { get { return values; } }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetFloat(string key, float value) { values[key] = value; }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }

        // Writes the values to the PLAYER_PREFS file, if it is set.
        public static void Save()
        {
            string file = Environment.GetEnvironmentVariable("PLAYER_PREFS");
            if (!string.IsNullOrEmpty(file))
                File.WriteAllText(file, JsonSerializer.Serialize(values.ToDictionary(p => p.Key, p => new[] { p.Value is int ? "int" : p.Value is float ? "float" : "string", Convert.ToString(p.Value, CultureInfo.InvariantCulture) })));
        }

        // Driver: a launch; the values are those of the PLAYER_PREFS file (none when it is unset or absent).
        public static void Load()
        {
            values.Clear();
            string file = Environment.GetEnvironmentVariable("PLAYER_PREFS");
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return;
            foreach (KeyValuePair<string, string[]> p in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file)))
                values[p.Key] = p.Value[0] == "int" ? int.Parse(p.Value[1], CultureInfo.InvariantCulture)
                    : p.Value[0] == "float" ? float.Parse(p.Value[1], CultureInfo.InvariantCulture) : (object)p.Value[1];
        }
    }
}
