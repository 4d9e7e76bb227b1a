// A plain stand-in for the Unity engine's static services, not the engine: a host sets the input,
// PlayerPrefs live in memory, and nothing is opened or quit for real.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The frame's seconds times timeScale, so a paused game stands still.</summary>
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? (int)value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var value) ? (float)value : 0f;
        public static void SetFloat(string key, float value) => values[key] = value;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
    }

    /// <summary>Axes, buttons, acceleration and touches are what a host sets.</summary>
    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> buttons = new HashSet<string>(), pressed = new HashSet<string>();
        public static Vector3 acceleration;
        public static Touch[] touches = new Touch[0];

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
        /// <summary>True only in the first frame after the host presses the button.</summary>
        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void SetButton(string buttonName, bool held)
        {
            if (held && buttons.Add(buttonName)) pressed.Add(buttonName);
            else if (!held) buttons.Remove(buttonName);
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + source.Next(0x1000001) / (float)0x1000000 * (maxInclusive - minInclusive);

        /// <summary>min included, max left out; with min above max, a whole number above max up to min.</summary>
        public static int Range(int minInclusive, int maxExclusive) =>
            minInclusive <= maxExclusive ? source.Next(minInclusive, maxExclusive) : source.Next(maxExclusive + 1, minInclusive + 1);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    /// <summary>Quit and OpenURL are recorded and printed; nothing is opened.</summary>
    public static class Application
    {
        public static bool quitRequested { get; internal set; }
        public static string openedURL { get; internal set; }

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("Application.OpenURL " + url);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }

    public class Image : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    /// <summary>There are no scene files: a load only records the scene asked for.</summary>
    public static class SceneManager
    {
        internal static Scene active;

        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) => active = new Scene { buildIndex = sceneBuildIndex };
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => active = new Scene { buildIndex = -1, name = sceneName };
    }
}
