// Stand-in for Unity's PlayerPrefs: ints and strings kept in a plain text file, PlayerPrefs.txt in
// the working folder or the file that the environment variable PLAYERPREFS names. The file is read
// at first use and written by Save; a missing key reads as 0 or "".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string Path
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PLAYERPREFS");
                return string.IsNullOrEmpty(path) ? "PlayerPrefs.txt" : path;
            }
        }

        /// <summary>One key a line: key, a tab, i or s, a tab, the value.</summary>
        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (!File.Exists(Path)) return values;
                foreach (string line in File.ReadAllLines(Path))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3) continue;
                    values[parts[0]] = parts[1] == "i" ? int.Parse(parts[2]) : parts[2];
                }
                return values;
            }
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;

        public static string GetString(string key) => Values.TryGetValue(key, out object v) && v is string s ? s : "";

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void SetString(string key, string value) => Values[key] = value;

        public static void Save()
        {
            File.WriteAllLines(Path, Values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
        }
    }
}
