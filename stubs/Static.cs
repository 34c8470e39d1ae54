// Plain stand-in for the Unity engine (UnityEngine), so the game's scripts run without Unity.
// Time, input, screen, saved prefs, the log and the application, as the scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Game time since the start, in seconds.
        /// </summary>
        internal static double now;

        /// <summary>
        /// 0 stops game time; Update still runs, as in Unity.
        /// </summary>
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>
    /// The mouse that the host sets in Engine.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Engine.mousePosition; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Engine.mouseButtonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && Engine.mouseButtonUp;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The last URL opened, and whether Quit was called: what a run reads back.
        /// </summary>
        public static string openedURL { get; internal set; }
        public static bool quitRequested { get; internal set; }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}
