// Stand-in for the game engine (UnityEngine): time, screen, input, scene loading, saved
// preferences, ray casts, logging and the immediate-mode GUI. Input is whatever the caller sets;
// scenes are not loaded, only recorded; the GUI draws nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Game time, which runs at timeScale.
        /// </summary>
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float timeScale { get; set; } = 1;

        public static float realtimeSinceStartup { get; private set; }

        internal static void Advance(float frameTime)
        {
            deltaTime = frameTime * timeScale;
            time += deltaTime;
            realtimeSinceStartup += frameTime;
        }

        internal static void Reset()
        {
            time = deltaTime = realtimeSinceStartup = 0;
            timeScale = 1;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1024;

        public static int height { get; set; } = 768;
    }

    public enum KeyCode
    {
        None,
        Space,
        Escape,
        LeftShift,
        Joystick1Button0,
        Joystick1Button1,
        Joystick1Button2,
        Joystick1Button3,
        Joystick1Button7 = Joystick1Button0 + 7,
        Joystick1Button9 = Joystick1Button0 + 9
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>
    /// Keys, axes, mouse and touches as the caller sets them; a key or button is down or up only in
    /// the frame after its state changed.
    /// </summary>
    public static class Input
    {
        static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static bool[] buttons = new bool[3], lastButtons = new bool[3];
        static Touch[] touches = new Touch[0];

        public static Vector3 mousePosition { get; set; }

        public static int touchCount => touches.Length;

        public static void SetKey(KeyCode key, bool held)
        {
            if (held)
                keys.Add(key);
            else
                keys.Remove(key);
        }

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void SetMouseButton(int button, bool held) => buttons[button] = held;

        public static void SetTouches(params Touch[] current) => touches = current;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);

        public static bool GetKeyUp(KeyCode key) => !keys.Contains(key) && lastKeys.Contains(key);

        public static bool GetKeyDown(string name) => GetKeyDown(Key(name));

        public static bool GetKeyUp(string name) => GetKeyUp(Key(name));

        static KeyCode Key(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name, true);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        public static bool GetMouseButton(int button) => buttons[button];

        public static bool GetMouseButtonDown(int button) => buttons[button] && !lastButtons[button];

        public static bool GetMouseButtonUp(int button) => !buttons[button] && lastButtons[button];

        public static Touch GetTouch(int index) => touches[index];

        internal static void EndFrame()
        {
            lastKeys = new HashSet<KeyCode>(keys);
            lastButtons = (bool[])buttons.Clone();
        }

        internal static void Reset()
        {
            keys.Clear();
            axes.Clear();
            buttons = new bool[3];
            touches = new Touch[0];
            mousePosition = Vector3.zero;
            EndFrame();
        }
    }

    /// <summary>
    /// Scenes are not written, so loading one only records it and unloads the scene that runs.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// The build index of the level loaded last; -1 when it was asked for by name.
        /// </summary>
        public static int loadedLevel { get; private set; }

        public static string loadedLevelName { get; private set; } = "";

        public static string openedURL { get; private set; }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = "";
            Host.UnloadScene();
        }

        public static void LoadLevel(string name)
        {
            loadedLevel = -1;
            loadedLevelName = name;
            Host.UnloadScene();
        }

        public static void OpenURL(string url) => openedURL = url;

        internal static void Reset()
        {
            loadedLevel = 0;
            loadedLevelName = "";
            openedURL = null;
        }
    }

    /// <summary>
    /// Saved in a text file of key=value lines: PlayerPrefs.txt in the working folder, or the file
    /// that the PLAYERPREFS_FILE environment variable names.
    /// </summary>
    public static class PlayerPrefs
    {
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

        static string readPath;
        static Dictionary<string, double> values;

        /// <summary>
        /// The file's values, read once for each file and kept in step with it by Set.
        /// </summary>
        static Dictionary<string, double> Read()
        {
            if (readPath == FilePath)
                return values;
            readPath = FilePath;
            values = new Dictionary<string, double>();
            if (File.Exists(readPath))
                foreach (string line in File.ReadAllLines(readPath))
                {
                    int split = line.LastIndexOf('=');
                    if (split > 0)
                        values[line.Substring(0, split)] = double.Parse(line.Substring(split + 1), CultureInfo.InvariantCulture);
                }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0) => Read().TryGetValue(key, out double value) ? (int)value : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) => Read().TryGetValue(key, out double value) ? (float)value : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetFloat(string key, float value) => Set(key, value);

        static void Set(string key, double value)
        {
            Read()[key] = value;
            File.WriteAllLines(readPath, values.Select(pair => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        public static Vector3 gravity => new Vector3(0, -9.81f, 0);

        /// <summary>
        /// The nearest enabled collider on an active object whose box the ray meets within the
        /// distance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            foreach (Collider collider in Host.Live<Collider>())
                if (collider.enabled && collider.Cast(origin, direction.normalized, out float at) && at <= distance && at < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = collider, distance = at };
            return hitInfo.collider != null;
        }

        /// <summary>
        /// Nothing to do: no collisions are worked out here beyond ray casts.
        /// </summary>
        public static void IgnoreCollision(Collider a, Collider b)
        {
        }
    }

    public static class Debug
    {
        public static void LogWarning(object message, Object context) => Console.Error.WriteLine("warning: " + message);
    }

    public class GUIContent
    {
        public static GUIContent none => new GUIContent();
    }

    /// <summary>
    /// No renderer here: the GUI keeps its matrix and draws nothing.
    /// </summary>
    public static class GUI
    {
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void Label(Rect position, string text)
        {
        }

        public static void Box(Rect position, GUIContent content)
        {
        }
    }
}
