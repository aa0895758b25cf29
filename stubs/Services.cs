// Stand-in for Unity's static services (UnityEngine): time, input the host sets, saved prefs,
// level loading and URLs that print, the screen, GUI boxes and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float time;
        public static int frameCount;
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    /// <summary>The host sets each axis, button and the mouse; a button is down or up only in the frame after it changed.</summary>
    public static class Input
    {
        internal static readonly Dictionary<string, float[]> axes = new Dictionary<string, float[]>();
        internal static readonly Dictionary<string, int[]> buttons = new Dictionary<string, int[]>();
        public static Vector3 mousePosition;

        public static void SetAxis(string axisName, float value, float rawValue)
        {
            axes[axisName] = new[] { value, rawValue };
        }

        public static void SetButton(string buttonName, bool pressed)
        {
            buttons[buttonName] = new[] { pressed ? 1 : 0, Time.frameCount + 1 };
        }

        public static float GetAxis(string axisName)
        {
            return axes.ContainsKey(axisName) ? axes[axisName][0] : 0;
        }

        public static float GetAxisRaw(string axisName)
        {
            return axes.ContainsKey(axisName) ? axes[axisName][1] : 0;
        }

        public static bool GetButton(string buttonName)
        {
            return buttons.ContainsKey(buttonName) && buttons[buttonName][0] == 1;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return GetButton(buttonName) && buttons[buttonName][1] == Time.frameCount;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return buttons.ContainsKey(buttonName) && buttons[buttonName][0] == 0 && buttons[buttonName][1] == Time.frameCount;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.ContainsKey(key) ? ints[key] : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Application
    {
        public static string loadedLevelName;
        internal static bool loading;

        /// <summary>The scene is cleared at the end of the frame; the host builds the new one.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            loading = true;
            Console.WriteLine("Application.LoadLevel(\"{0}\")", name);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL(\"{0}\")", url);
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        /// <summary>The text of each box drawn in the last frame.</summary>
        public static readonly List<string> boxes = new List<string>();

        public static void Box(Rect position, string text)
        {
            boxes.Add(text);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
