// Stands in for Unity's PlayerPrefs: kept in memory, and in the host's file (EngineHost.KeepPlayerPrefsIn) from one start to the next.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; Write(); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; Write(); }
        public static bool HasKey(string key) { return values.ContainsKey(key); }

        // From now on the values are what the file holds (none when there is no file) and each change is written to it;
        // null keeps them in memory only.
        internal static void KeepIn(string path)
        {
            file = path;
            values.Clear();
            if (path == null || !File.Exists(path))
                return;
            foreach (KeyValuePair<string, JsonElement> pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)))
                values[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? (object)pair.Value.GetInt32() : pair.Value.GetString();
        }

        static void Write()
        {
            if (file == null)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }
    }
}
