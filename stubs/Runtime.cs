// Stand-in for Unity's small runtime services the scripts call: Time, Random, Debug,
// PlayerPrefs, Application and SystemLanguage, and SceneManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Seconds of scaled game time in this step: the fixed step inside FixedUpdate.</summary>
        public static float deltaTime { get; internal set; }
        /// <summary>0 stops FixedUpdate, scaled waits and deltaTime.</summary>
        public static float timeScale { get; set; } = 1f;
        public static float time => (float)Engine.time;
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static void InitState(int seed) => source = new System.Random(seed);
        /// <summary>An int from min up to but not including max.</summary>
        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);
        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
        [Obsolete("Use Random.Range instead")]
        public static int RandomRange(int min, int max) => Range(min, max);
        public static float value => (float)source.NextDouble();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        // No renderer here: lines and rays are not drawn.
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    /// <summary>
    /// Kept in memory; Save writes them to File (when set), and Load reads them back, so progress
    /// lasts across runs as on a phone. One line a key: name, type (i or f) and value.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static string File { get; set; }

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        internal static void Clear() => values.Clear();

        public static void Save()
        {
            if (string.IsNullOrEmpty(File)) return;
            var lines = new List<string>();
            foreach (var pair in values)
                lines.Add(pair.Key + "\t" + (pair.Value is int ? "i" : "f") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            System.IO.File.WriteAllLines(File, lines);
        }

        public static void Load()
        {
            if (string.IsNullOrEmpty(File) || !System.IO.File.Exists(File)) return;
            foreach (string line in System.IO.File.ReadAllLines(File))
            {
                string[] part = line.Split('\t');
                if (part.Length != 3) continue;
                if (part[1] == "i") values[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture);
                else values[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture);
            }
        }
    }

    public enum SystemLanguage { English, Vietnamese }

    public static class Application
    {
        /// <summary>Ends the program: the start stops at the end of this frame and saves PlayerPrefs.</summary>
        public static void Quit() => Engine.QuitRequested = true;

        /// <summary>The machine's language, from LANGUAGE, LC_ALL or LANG.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANGUAGE");
                if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LANG");
                return lang != null && lang.StartsWith("vi", StringComparison.OrdinalIgnoreCase) ? SystemLanguage.Vietnamese : SystemLanguage.English;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of this frame every object not kept by DontDestroyOnLoad goes and the named scene is built.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}
