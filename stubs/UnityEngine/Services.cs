// Stand-in for the Unity engine (UnityEngine): time, log, resources, saved preferences, screen,
// input and application. A host sets the input and screen for the next frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
        public static Object Load(string path) => prefabs.TryGetValue(path, out var prefab) ? prefab : null;
    }

    /// <summary>Saved values, written to a plain file (one "key=type:value" a line) when a path is set.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>Host side: the file the values live in; null keeps them in memory only.</summary>
        internal static string Path
        {
            get => file;
            set
            {
                file = value;
                values.Clear();
                if (file == null || !File.Exists(file)) return;
                foreach (var line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq < 0 || line.Length < eq + 3) continue;
                    string key = line.Substring(0, eq), text = line.Substring(eq + 3);
                    values[key] = line[eq + 1] == 'i' ? int.Parse(text, CultureInfo.InvariantCulture) : text;
                }
            }
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        static void Set(string key, object value)
        {
            values[key] = value;
            if (file == null) return;
            var lines = new List<string>();
            foreach (var pair in values)
                lines.Add(pair.Key + "=" + (pair.Value is int n ? "i:" + n.ToString(CultureInfo.InvariantCulture) : "s:" + pair.Value));
            File.WriteAllLines(file, lines);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 until the host sets them, unlike Unity, which reports the real
        /// screen size.
        /// </summary>
        public static int width { get; internal set; } = 1080;
        public static int height { get; internal set; } = 1920;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static bool mouseDown;
        internal static readonly HashSet<string> keysUp = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        /// <summary>
        /// Only button 0 can ever report a press here; Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKeyUp(string name) => keysUp.Contains(name);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, LinuxPlayer = 13 }

    public static class Application
    {
        public static RuntimePlatform platform => OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer
            : OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Only sets a flag for the host to read, unlike a Unity player, which closes.
        /// </summary>
        public static void Quit() => EngineHost.quitRequested = true;
    }
}
