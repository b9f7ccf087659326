// Stands in for UnityEngine's runtime services: Time, Debug, Application, PlayerPrefs, Resources, assets, Input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static double lastReal;
        private static float scaled;
        private static float delta;
        private static float unscaledDelta;
        private static int frames;
        private static float scale = 1f;

        public static float time { get { return scaled; } }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
        public static float deltaTime { get { return delta; } }
        internal static float unscaledDeltaTime { get { return unscaledDelta; } }
        internal static int frameCount { get { return frames; } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value; }
        }

        internal static void Advance()
        {
            double now = clock.Elapsed.TotalSeconds;
            unscaledDelta = frames == 0 ? 0f : (float)Math.Min(now - lastReal, 1.0 / 3.0);
            lastReal = now;
            delta = unscaledDelta * scale;
            scaled += delta;
            frames++;
        }
    }

    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public sealed class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }

        /// <summary>
        /// Does nothing in this stub; Unity clears the developer console in development builds.
        /// </summary>
        public static void ClearDeveloperConsole()
        {
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.Error.WriteLine(type + ": " + text);
            Application.OnLog(text, type);
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        Android = 11,
        LinuxPlayer = 13
    }

    // the desktop player's window
    public sealed class Screen
    {
        /// <summary>
        /// Fixed size in this stub, unlike Unity, which reports the current window or screen
        /// resolution.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 800; } }
    }

    public sealed class Application
    {
        internal static bool quitting;

        public static event LogCallback logMessageReceived;

        internal static void OnLog(string condition, LogType type)
        {
            LogCallback callback = logMessageReceived;
            if (callback != null)
            {
                callback(condition, Environment.StackTrace, type);
            }
        }

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows())
                {
                    return RuntimePlatform.WindowsPlayer;
                }
                return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        // the player quits after this frame: scripts get OnApplicationQuit, EngineLoop.RunFrame returns false
        public static void Quit()
        {
            if (quitting)
            {
                return;
            }
            quitting = true;
            foreach (MonoBehaviour mb in SceneState.Live())
            {
                if (!mb.destroyed)
                {
                    SceneState.Call(mb, "OnApplicationQuit", null, false);
                }
            }
        }

        public static void ExternalCall(string functionName, params object[] args)
        {
        }
    }

    public sealed class PlayerPrefs
    {
        /// <summary>
        /// Prefs live in a tab-separated text file in the working directory, with backslash, tab,
        /// newline and carriage return escaped; Unity keeps them in per-platform storage such as
        /// the registry or a plist.
        /// </summary>
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                    {
                        foreach (string line in File.ReadAllLines(FileName, Encoding.UTF8))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                            {
                                values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                            }
                        }
                    }
                }
                return values;
            }
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    i++;
                    sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        private static void Set(string key, string value)
        {
            lock (FileName)
            {
                Values[key] = value;
                // Every change is written to disk at once, unlike Unity, which keeps changes in
                // memory until Save or application quit.
                Save();
            }
        }

        private static string Get(string key)
        {
            lock (FileName)
            {
                string value;
                return Values.TryGetValue(key, out value) ? value : null;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value ?? string.Empty); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static string GetString(string key) { return GetString(key, string.Empty); }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return int.TryParse(Get(key), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            float v;
            return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key) ?? defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Get(key) != null;
        }

        public static void DeleteKey(string key)
        {
            lock (FileName)
            {
                Values.Remove(key);
                Save();
            }
        }

        public static void DeleteAll()
        {
            lock (FileName)
            {
                Values.Clear();
                Save();
            }
        }

        public static void Save()
        {
            lock (FileName)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> kv in Values)
                {
                    sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
                }
                File.WriteAllText(FileName, sb.ToString(), Encoding.UTF8);
            }
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] data;

        public TextAsset(byte[] data)
        {
            this.data = data;
        }

        public string text { get { return new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'); } }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    public sealed class Resources
    {
        private static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

        // the folder that stands for the project's Resources folder
        public static string Root { get; set; } = "Resources";

        public static Object Load(string path)
        {
            return Load(path, null);
        }

        // a path.txt or path.bytes file is a TextAsset; anything else missing is a blank placeholder:
        // of the asked type, an AudioClip under a Sound or Music folder, else a prefab
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
            {
                return null;
            }
            if (systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                foreach (string ext in new string[] { ".txt", ".bytes" })
                {
                    string file = System.IO.Path.Combine(Root, path + ext);
                    if (File.Exists(file))
                    {
                        TextAsset asset = new TextAsset(File.ReadAllBytes(file));
                        asset.name = System.IO.Path.GetFileName(path);
                        return asset;
                    }
                }
            }
            Type type = systemTypeInstance;
            if (type == null || type == typeof(Object))
            {
                type = IsSoundPath(path) ? typeof(AudioClip) : typeof(GameObject);
            }
            // A Component type gives null here, unlike Unity, which returns that component from
            // the root of the loaded prefab.
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type) || type == typeof(TextAsset) || typeof(Component).IsAssignableFrom(type))
            {
                return null;
            }
            // Each later load of the same type and path returns this same placeholder, where Unity
            // would give null for an asset that is not there.
            lock (placeholders)
            {
                string key = type.FullName + ":" + path;
                Object o;
                if (!placeholders.TryGetValue(key, out o))
                {
                    o = type == typeof(GameObject) ? new GameObject(System.IO.Path.GetFileName(path), true, true) : (Object)Activator.CreateInstance(type, true);
                    o.name = System.IO.Path.GetFileName(path);
                    placeholders[key] = o;
                }
                return o;
            }
        }

        private static bool IsSoundPath(string path)
        {
            foreach (string part in path.Split('/'))
            {
                if (part.Equals("Sound", StringComparison.OrdinalIgnoreCase) || part.Equals("Music", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    // keys and touches come from the host: PressKey and AddTouch take effect in the next frame
    public sealed class Input
    {
        private static readonly object gate = new object();
        private static readonly List<KeyCode> queuedDown = new List<KeyCode>();
        private static readonly List<KeyCode> queuedUp = new List<KeyCode>();
        private static readonly List<Touch> queuedTouches = new List<Touch>();
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static HashSet<KeyCode> up = new HashSet<KeyCode>();
        private static Touch[] current = new Touch[0];

        // one press: down in the next frame, up in the frame after
        public static void PressKey(KeyCode key)
        {
            lock (gate)
            {
                queuedDown.Add(key);
                queuedUp.Add(key);
            }
        }

        // a touch seen during the next frame only
        public static void AddTouch(Touch touch)
        {
            lock (gate)
            {
                queuedTouches.Add(touch);
            }
        }

        internal static void BeginFrame()
        {
            lock (gate)
            {
                down = new HashSet<KeyCode>();
                up = new HashSet<KeyCode>();
                foreach (KeyCode k in held)
                {
                    if (queuedUp.Contains(k))
                    {
                        up.Add(k);
                        queuedUp.Remove(k);
                    }
                }
                held.ExceptWith(up);
                foreach (KeyCode k in queuedDown)
                {
                    down.Add(k);
                    held.Add(k);
                }
                queuedDown.Clear();
                current = queuedTouches.ToArray();
                queuedTouches.Clear();
            }
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        public static int touchCount { get { return current.Length; } }

        public static Touch GetTouch(int index)
        {
            return current[index];
        }
    }
}
