// Part of the engine stand-in: Application, Debug, Time, Screen, PlayerPrefs, Input, LayerMask, enums and attributes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        IPhonePlayer = 8, Android = 11
    }

    public enum SystemLanguage
    {
        Arabic, Chinese, English, Indonesian, Russian, Thai, Vietnamese
    }

    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }
    public enum TextAnchor { UpperLeft, UpperRight, MiddleLeft, MiddleRight, LowerLeft, LowerRight }
    public enum ThreadPriority { Normal = 2 }

    [Flags]
    public enum HideFlags
    {
        DontSave = 52
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    /// <summary>platform, systemLanguage and persistentDataPath can be set by the host or a test.
    /// Quit() sets Engine.QuitRequested; OnApplicationQuit is sent at the end of that frame.</summary>
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_persistentDataPath;
        static readonly List<string> s_levels = new List<string>();
        internal static volatile LogCallback s_logCallback;

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        /// <summary>
        /// Fixed values: this stub always reports a player build that is playing, whereas Unity
        /// reports whether the code is running in the Editor and whether play mode is on.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Default: a folder under the system temp dir; set it for tests or a host. The folder is created on read.</summary>
        public static string persistentDataPath
        {
            get
            {
                string p = s_persistentDataPath ?? Path.Combine(Path.GetTempPath(), "unity-standin", "persistent");
                Directory.CreateDirectory(p);
                return p;
            }
            set { s_persistentDataPath = value; }
        }

        /// <summary>Name of the level last loaded ("" before any LoadLevel has completed).</summary>
        public static string loadedLevelName { get; private set; } = "";
        public static int loadedLevel { get; private set; }

        /// <summary>The load happens at the end of the frame: objects not marked DontDestroyOnLoad are destroyed,
        /// loadedLevelName changes and OnLevelWasLoaded(index) is sent (index: order in which names were first loaded).</summary>
        public static void LoadLevel(string name) { Engine.s_pendingLevel = name; }
        internal static int SetLoadedLevel(string name)
        {
            int i = s_levels.IndexOf(name);
            if (i < 0) { s_levels.Add(name); i = s_levels.Count - 1; }
            loadedLevelName = name;
            loadedLevel = i;
            return i;
        }

        /// <summary>
        /// Only records the URL in Engine.LastOpenedURL and opens nothing, unlike Unity, which
        /// passes the URL to the system.
        /// </summary>
        public static void OpenURL(string url) { Engine.LastOpenedURL = url; }
        public static void Quit() { Engine.RequestQuit(); }

        /// <summary>Replaces the single log handler (null removes it); Debug.Log* call it.</summary>
        public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }

        internal static void Reset()
        {
            platform = RuntimePlatform.Android;
            systemLanguage = SystemLanguage.English;
            targetFrameRate = -1;
            loadedLevelName = "";
            loadedLevel = 0;
            s_levels.Clear();
            s_logCallback = null;
            Debug.isDebugBuild = true;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            QualitySettings.vSyncCount = 1;
        }
    }

    public static class Debug
    {
        static readonly object s_lock = new object();
        [ThreadStatic] static bool s_inCallback;

        /// <summary>Settable; default true (a development build), so the game's own log switch is on.</summary>
        public static bool isDebugBuild { get; set; } = true;

        public static void Log(object message) { Write(LogType.Log, Str(message), null); }
        public static void LogWarning(object message) { Write(LogType.Warning, Str(message), null); }
        public static void LogError(object message) { Write(LogType.Error, Str(message), null); }
        /// <summary>
        /// The context argument is ignored here, while Unity uses it to link the console entry to
        /// that object in the Editor.
        /// </summary>
        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", exception.ToString());
        }

        static string Str(object o) { return o == null ? "Null" : o.ToString(); }

        static void Write(LogType type, string msg, string stack, string console = null)
        {
            lock (s_lock)
            {
                string line = console ?? msg;
                if (type == LogType.Log) Console.Out.WriteLine(line);
                else if (type == LogType.Warning) Console.Out.WriteLine("Warning: " + line);
                else Console.Error.WriteLine(type + ": " + line);
            }
            Application.LogCallback cb = Application.s_logCallback;
            if (cb == null || s_inCallback) return;
            s_inCallback = true;
            try { cb(msg, stack ?? new StackTrace(2, true).ToString(), type); }
            catch (Exception e) { lock (s_lock) Console.Error.WriteLine("Exception in log callback: " + e); }
            finally { s_inCallback = false; }
        }
    }

    /// <summary>Driven by Engine.Frame on the real clock: time = seconds since start/Reset at the frame's start,
    /// deltaTime = real time since the previous frame (both scaled by timeScale).</summary>
    public static class Time
    {
        internal static float s_time, s_deltaTime;
        internal static int s_frameCount;
        public static float time { get { return s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        public static int frameCount { get { return s_frameCount; } }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get { return (float)Engine.s_clock.Elapsed.TotalSeconds; } }
        internal static void Reset() { s_time = s_deltaTime = 0f; s_frameCount = 0; timeScale = 1f; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 1280 by 720 here, whereas Unity returns the current
        /// resolution of the window or display.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    /// <summary>Reads no device: only what Engine.HoldKey / HoldMouseButton set, for one frame.</summary>
    public static class Input
    {
        /// <summary>
        /// Each of these reports only whether the key or button is held, so GetMouseButtonDown and
        /// GetMouseButtonUp are true on the same frames. In Unity, GetKeyUp and GetMouseButtonUp
        /// are true only on the frame of the release, and GetMouseButtonDown only on the frame of
        /// the press.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return Engine.KeyHeld(key); }
        public static bool GetMouseButtonDown(int button) { return Engine.ButtonHeld(button); }
        public static bool GetMouseButtonUp(int button) { return Engine.ButtonHeld(button); }
        /// <summary>
        /// Always the origin here, while Unity gives the pointer's current position in screen
        /// pixels.
        /// </summary>
        public static Vector3 mousePosition { get { return Vector3.zero; } }
    }

    /// <summary>Built-in layers by name; other names get user layers 8..31 in the order first asked for.</summary>
    public struct LayerMask
    {
        static readonly string[] s_names = new string[32];
        static LayerMask()
        {
            s_names[0] = "Default"; s_names[1] = "TransparentFX"; s_names[2] = "Ignore Raycast"; s_names[4] = "Water"; s_names[5] = "UI";
        }
        public int value { get; set; }
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        public static string LayerToName(int layer) { lock (s_names) return layer >= 0 && layer < 32 ? (s_names[layer] ?? "") : ""; }
        /// <summary>
        /// Unity returns -1 for a name that is not set up in the project's layer settings. Here, an
        /// unknown name takes the first free user layer and keeps it for later calls.
        /// </summary>
        public static int NameToLayer(string name)
        {
            lock (s_names)
            {
                if (string.IsNullOrEmpty(name)) return -1;
                int i = Array.IndexOf(s_names, name);
                if (i >= 0) return i;
                for (i = 8; i < 32; i++) if (s_names[i] == null) { s_names[i] = name; return i; }
                return -1;
            }
        }
    }

    /// <summary>Kept in persistentDataPath/PlayerPrefs.txt: read at first use (again if the path changes), written on
    /// every change and on Save().</summary>
    public static class PlayerPrefs
    {
        static readonly object s_lock = new object();
        static Dictionary<string, object> s_data;
        static string s_file;

        static Dictionary<string, object> Data
        {
            get
            {
                string f = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_data == null || s_file != f) { s_file = f; s_data = Read(f); }
                return s_data;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v = Get(key); return v is int ? (int)v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v = Get(key); return v is string ? (string)v : defaultValue; }
        public static bool HasKey(string key) { lock (s_lock) return Data.ContainsKey(key); }
        public static void Save() { lock (s_lock) { Dictionary<string, object> d = Data; Write(); } }

        static object Get(string key) { lock (s_lock) { object v; return Data.TryGetValue(key, out v) ? v : null; } }
        static void Set(string key, object value) { lock (s_lock) { Data[key] = value; Write(); } }

        static void Write()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in s_data)
            {
                char t = kv.Value is int ? 'i' : kv.Value is float ? 'f' : 's';
                string v = kv.Value is float ? ((float)kv.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture)
                    : Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture);
                sb.Append(t).Append('\t').Append(Esc(kv.Key)).Append('\t').Append(Esc(v)).Append('\n');
            }
            File.WriteAllText(s_file, sb.ToString(), new UTF8Encoding(false));
        }

        static Dictionary<string, object> Read(string file)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            if (!File.Exists(file)) return d;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3 || p[0].Length != 1) continue;
                string key = Unesc(p[1]), v = Unesc(p[2]);
                System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
                if (p[0] == "i") d[key] = int.Parse(v, inv);
                else if (p[0] == "f") d[key] = float.Parse(v, inv);
                else d[key] = v;
            }
            return d;
        }

        static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unesc(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
}
