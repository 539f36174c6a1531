// Part of the stand-in for the Unity engine: frame state (time, screen, input), the application,
// the log, PlayerPrefs kept in a file, and the phone's full-screen video player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static int frameCount;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen defaults to a fixed 1920 by 1080 until SetScreen changes it, unlike Unity,
        /// which reports the real display or window size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        static readonly bool[] held = new bool[3];
        static readonly bool[] down = new bool[3];
        static readonly bool[] up = new bool[3];
        static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static bool GetMouseButtonDown(int button) { return down[button]; }

        public static bool GetMouseButton(int button) { return held[button]; }

        public static bool GetMouseButtonUp(int button) { return up[button]; }

        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

        internal static void Press(int b) { held[b] = true; down[b] = true; }

        internal static void Release(int b) { held[b] = false; up[b] = true; }

        internal static void KeyPress(KeyCode k) { keysHeld.Add(k); }

        internal static void KeyRelease(KeyCode k) { keysHeld.Remove(k); keysUp.Add(k); }

        internal static void EndFrame()
        {
            for (int i = 0; i < 3; i++) down[i] = up[i] = false;
            keysUp.Clear();
        }

        internal static void Clear()
        {
            EndFrame();
            for (int i = 0; i < 3; i++) held[i] = false;
            keysHeld.Clear();
        }
    }

    public enum RuntimePlatform { Android = 11 }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static readonly List<LogCallback> callbacks = new List<LogCallback>();

        /// <summary>From the setting PERSISTENT_DATA_PATH, else the folder "persistent" under the working directory.</summary>
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        /// <summary>
        /// Always Android, unlike Unity, which reports the platform the program actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        /// <summary>Stands in for the phone's browser: logs the address it would open.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            EngineHost.quitRequested = true;
            Debug.Log("Application.Quit");
        }

        public static void RegisterLogCallback(LogCallback handler) { if (handler != null) callbacks.Add(handler); }

        internal static void ClearLogCallbacks() { callbacks.Clear(); }

        internal static void Notify(string message, string stack, LogType type)
        {
            foreach (LogCallback c in callbacks.ToArray())
            {
                try { c(message, stack, type); }
                catch (Exception e) { EngineHost.logWriter("Exception in log callback: " + e.Message); }
            }
        }
    }

    public static class SystemInfo
    {
        // stable from one launch to the next, as a phone's id is (string.GetHashCode changes each run)
        public static string deviceUniqueIdentifier { get { return Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); } }

        public static string deviceModel { get { return Environment.MachineName; } }

        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
    }

    public static class Debug
    {
        static void Write(object message, LogType type, string stack)
        {
            string text = message == null ? "Null" : message.ToString();
            EngineHost.logWriter(type == LogType.Log ? text : type + ": " + text);
            Application.Notify(text, stack ?? "", type);
        }

        public static void Log(object message) { Write(message, LogType.Log, null); }

        public static void LogError(object message) { Write(message, LogType.Error, null); }

        public static void LogException(Exception e) { Write(e.GetType().Name + ": " + e.Message, LogType.Exception, e.StackTrace); }
    }

    /// <summary>Values kept in a file under persistentDataPath, so they outlive a restart as on a phone.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    loadedFrom = path;
                    values = File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                        : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }

        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            // Every set rewrites the whole file at once, unlike Unity, which keeps changes in
            // memory until PlayerPrefs.Save is called or the application quits.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }

        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            JsonElement e;
            return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            JsonElement e;
            return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number ? (int)e.GetDouble() : defaultValue;
        }

    }

    /// <summary>Stands in for the phone's full-screen video player: records the file it plays.</summary>
    public static class Handheld
    {
        public static readonly List<string> played = new List<string>();

        public static bool PlayFullScreenMovie(string path)
        {
            played.Add(path);
            Debug.Log("Handheld.PlayFullScreenMovie: " + path + (File.Exists(path) ? "" : " (missing)"));
            return true;
        }

    }
}
