// Stand-in for the Unity engine, written for this project from what its scripts call.
// It is not Unity and holds no Unity code: PlayerPrefs in memory, written to the host's file
// (one "key<TAB>type<TAB>value" line a key) on every change.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal static string file;

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }
        /// <summary>
        /// Each change writes the whole file at once, unlike Unity, which writes on quit or on
        /// PlayerPrefs.Save, a method this class lacks.
        /// </summary>
        public static void SetInt(string key, int value) { values[key] = value; Save(); }

        // "" when missing.
        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : "";
        }
        public static void SetString(string key, string value) { values[key] = value ?? ""; Save(); }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (values.Remove(key)) Save(); }

        internal static void Reset()
        {
            values.Clear();
            file = null;
        }

        internal static void UseFile(string path)
        {
            file = string.IsNullOrEmpty(path) ? null : path;
            if (file == null || !File.Exists(file)) return;
            values.Clear();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[0]);
                if (parts[1] == "int" && int.TryParse(parts[2], out int i)) values[key] = i;
                else if (parts[1] == "string") values[key] = Unescape(parts[2]);
            }
        }

        static void Save()
        {
            if (file == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in values)
                lines.Add(Escape(kv.Key) + "\t" + (kv.Value is int ? "int\t" + kv.Value : "string\t" + Escape((string)kv.Value)));
            File.WriteAllLines(file, lines);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char n = s[++i];
                sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
            }
            return sb.ToString();
        }
    }
}
