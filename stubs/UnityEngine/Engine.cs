// Stand-in for the Unity engine: static services (Application, Time, Random, Debug, Screen, SystemInfo, Input, PlayerPrefs,
// Resources, TextAsset) and the engine's enums. Host-facing parts are listed at the top of EnginePlayer.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, XBOX360 = 10, PS3 = 9, Android = 11, LinuxPlayer = 13, LinuxEditor = 16,
        WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20, TizenPlayer = 23, PSP2 = 24, PS4 = 25,
        XboxOne = 27, SamsungTVPlayer = 28, WiiU = 30, tvOS = 31
    }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8,
        Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17,
        Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26,
        Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34,
        Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41,
        Unknown = 42, Hungarian = 18
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        static RuntimePlatform? s_Platform;
        static SystemLanguage? s_Language;
        static string s_DataPath;

        /// <summary>Every URL passed to OpenURL, in order (for the host and tests).</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        /// <summary>How many times Quit was called.</summary>
        public static int QuitCount;
        public static bool QuitRequested { get { return QuitCount > 0; } }

        /// <summary>From GAME_PLATFORM (a RuntimePlatform name), default Android; the host may set it.</summary>
        public static RuntimePlatform platform
        {
            get
            {
                if (s_Platform == null)
                    s_Platform = ParseEnv("GAME_PLATFORM", RuntimePlatform.Android);
                return s_Platform.Value;
            }
            set { s_Platform = value; }
        }

        /// <summary>From GAME_LANGUAGE (a SystemLanguage name), default English; the host may set it.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                if (s_Language == null)
                    s_Language = ParseEnv("GAME_LANGUAGE", SystemLanguage.English);
                return s_Language.Value;
            }
            set { s_Language = value; }
        }

        internal static T ParseEnv<T>(string variable, T fallback) where T : struct
        {
            string v = Environment.GetEnvironmentVariable(variable);
            T parsed;
            if (!string.IsNullOrEmpty(v) && Enum.TryParse<T>(v.Trim(), true, out parsed)) return parsed;
            return fallback;
        }

        /// <summary>From GAME_DATA_DIR, default ./userdata (created, full path); the host may set it.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (s_DataPath == null)
                {
                    string v = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    s_DataPath = Path.GetFullPath(string.IsNullOrEmpty(v) ? "userdata" : v);
                }
                Directory.CreateDirectory(s_DataPath);
                return s_DataPath;
            }
            set { s_DataPath = value == null ? null : Path.GetFullPath(value); }
        }

        public static string temporaryCachePath
        {
            get { string p = Path.Combine(persistentDataPath, "cache"); Directory.CreateDirectory(p); return p; }
        }

        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

        /// <summary>
        /// isEditor is fixed false and isPlaying and isFocused fixed true, where Unity reports the
        /// real editor, play and focus state; unityVersion is likewise a fixed string, not the
        /// running engine's version.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isLoadingLevel { get { return EnginePlayer.PendingLevel >= 0; } }
        public static bool isFocused { get { return true; } }
        public static string version = "1.0";
        public static string unityVersion { get { return "5.3.4f1"; } }
        public static string bundleIdentifier = "com.example.game";
        public static string identifier { get { return bundleIdentifier; } }
        public static string productName = "Game";
        public static string companyName = "Company";
        public static int targetFrameRate = -1;
        public static bool runInBackground;
        /// <summary>Set by the host; default reachable through a local network.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        public static int levelCount { get { return EnginePlayer.LevelCount; } }

        /// <summary>Destroys every root object not kept by DontDestroyOnLoad and builds level n with the registered builder;
        /// at the end of the current frame when a frame is running, else at once. A repeat request for the level being
        /// loaded is ignored.</summary>
        public static void LoadLevel(int index) { EnginePlayer.RequestLevel(index); }

        public static void LoadLevel(string name) { EnginePlayer.RequestLevel(EnginePlayer.LevelIndexOf(name)); }

        /// <summary>Registers the scene builder for a level (the host's part of a scene); name is for LoadLevel(string).</summary>
        public static void RegisterLevelBuilder(int level, Action builder) { EnginePlayer.RegisterLevel(level, builder, null); }
        public static void RegisterLevelBuilder(int level, Action builder, string name) { EnginePlayer.RegisterLevel(level, builder, name); }

        /// <summary>
        /// Quit only counts the call; Unity closes the player.
        /// </summary>
        public static void Quit() { QuitCount++; }

        /// <summary>
        /// OpenURL only records the URL, where Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { OpenedURLs.Add(url); }

        /// <summary>
        /// Empty body: Unity saves a PNG of the screen to filename, but here no file is written.
        /// </summary>
        public static void CaptureScreenshot(string filename) { }

        /// <summary>Clears what the engine recorded (Quit, OpenURL) and the env-derived values, so they are read again.</summary>
        internal static void ResetRecords()
        {
            OpenedURLs.Clear();
            QuitCount = 0;
        }
    }

    public static class Time
    {
        /// <summary>The fixed frame step, unscaled (1/30 s).</summary>
        public const float FrameStep = 1f / 30f;
        static float s_TimeScale = 1f;

        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        /// <summary>
        /// smoothDeltaTime is the raw deltaTime, where Unity smooths it over several frames;
        /// fixedTime below is likewise plain time, not the time of the last fixed step.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeSinceLevelLoad { get { return time - EnginePlayer.LevelLoadTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get { return time; } }
        public static float maximumDeltaTime { get; set; } = 0.333f;
        public static int frameCount { get; internal set; }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }
    }

    public static class Random
    {
        static System.Random s_Random = Create();

        static System.Random Create()
        {
            string v = Environment.GetEnvironmentVariable("GAME_RANDOM_SEED");
            int seed;
            if (!string.IsNullOrEmpty(v) && int.TryParse(v.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out seed))
                return new System.Random(seed);
            return new System.Random();
        }

        public static void InitState(int seed) { s_Random = new System.Random(seed); }

        public static int seed
        {
            set { InitState(value); }
        }

        /// <summary>Re-reads GAME_RANDOM_SEED (for the host and tests).</summary>
        public static void ResetFromEnvironment() { s_Random = Create(); }

        /// <summary>min inclusive, max exclusive; min when max &lt;= min.</summary>
        public static int Range(int min, int max)
        {
            if (max <= min) return min;
            return s_Random.Next(min, max);
        }

        /// <summary>Both ends inclusive.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        public static float value
        {
            get { return (float)(s_Random.Next(0, 16777217) / 16777216.0); }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float a = Range(0f, 2f * Mathf.PI), r = Mathf.Sqrt(value);
                return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r);
            }
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
                return v;
            }
        }

        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
    }

    public static class Debug
    {
        /// <summary>Logs go to standard error when true (GAME_LOG=1 sets it); errors and exceptions are always kept below.</summary>
        public static bool WriteLogs = Environment.GetEnvironmentVariable("GAME_LOG") == "1";
        /// <summary>Every LogError/LogException/failed Assert message since start (or since the host cleared it).</summary>
        public static readonly List<string> Errors = new List<string>();
        /// <summary>Exceptions thrown by the game's code inside engine callbacks (Awake, Update, SendMessage, ...).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>When true, an exception from the game's code inside an engine callback is rethrown instead of logged.</summary>
        public static bool RethrowExceptions;

        /// <summary>
        /// Fixed false; Unity gives true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild { get { return false; } }

        /// <summary>
        /// Log and LogWarning print only when WriteLogs is set, and only to standard error; Unity
        /// always sends them to its console and log file.
        /// </summary>
        static void Write(string level, object message)
        {
            if (WriteLogs) Console.Error.WriteLine("[" + level + "] " + message);
        }

        public static void Log(object message) { Write("Log", message); }
        public static void Log(object message, Object context) { Write("Log", message); }
        public static void LogFormat(string format, params object[] args) { Write("Log", string.Format(format, args)); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogWarning(object message, Object context) { Write("Warning", message); }
        public static void LogWarningFormat(string format, params object[] args) { Write("Warning", string.Format(format, args)); }

        public static void LogError(object message)
        {
            Errors.Add(message == null ? "Null" : message.ToString());
            Write("Error", message);
        }

        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }

        /// <summary>
        /// Unlike Unity, which only logs the exception, this also stores it, always prints it, and
        /// rethrows it with its first stack trace when RethrowExceptions is set.
        /// </summary>
        public static void LogException(Exception exception)
        {
            Exceptions.Add(exception);
            Errors.Add(exception.ToString());
            Console.Error.WriteLine("[Exception] " + exception);
            if (RethrowExceptions) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();
        }

        public static void LogException(Exception exception, Object context) { LogException(exception); }

        /// <summary>
        /// A failed assert is stored as an error through LogError, where Unity logs it with
        /// LogType.Assert.
        /// </summary>
        public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) LogError("Assertion failed: " + message); }
        public static void Assert(bool condition, string message) { if (!condition) LogError("Assertion failed: " + message); }

        /// <summary>
        /// The drawing calls and Break have empty bodies; Unity draws the line or ray in the Scene
        /// view, and Break pauses the editor.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void Break() { }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static float dpi = 160f;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
        public static bool fullScreen = true;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown;
        public static bool autorotateToLandscapeLeft = true, autorotateToLandscapeRight = true;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Fixed values for a made-up device, except processorCount; Unity reports the real
        /// hardware and operating system.
        /// </summary>
        public static int systemMemorySize { get { return 2048; } }
        public static int graphicsMemorySize { get { return 512; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string deviceUniqueIdentifier { get { return "stand-in-device-0001"; } }
        public static string deviceModel { get { return "Stand-in Device"; } }
        public static string deviceName { get { return "stand-in"; } }
        public static string operatingSystem { get { return Application.platform == RuntimePlatform.IPhonePlayer ? "iOS 9.0" : "Android OS 6.0 / API-23"; } }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Keys and mouse buttons are held down by the host for one frame (EnginePlayer.PressKey); touches are the ones the
    /// host queued for each frame (EnginePlayer.QueueTouches), none in a frame it queued nothing for.</summary>
    public static class Input
    {
        internal static readonly Queue<Touch[]> s_TouchFrames = new Queue<Touch[]>();    // the touches of the coming frames
        static Touch[] s_Touches = new Touch[0];                                         // this frame's

        internal static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();      // pressed this frame
        internal static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();      // held this frame
        internal static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();        // released this frame
        internal static readonly HashSet<KeyCode> s_Queued = new HashSet<KeyCode>();    // to press next frame
        internal static readonly HashSet<KeyCode> s_Release = new HashSet<KeyCode>();   // to release next frame

        public static Vector3 mousePosition = Vector3.zero;
        public static bool multiTouchEnabled = true;
        public static bool simulateMouseWithTouches = true;
        public static bool touchSupported { get { return Application.isMobilePlatform; } }
        public static bool anyKey { get { return s_Held.Count > 0; } }
        public static bool anyKeyDown { get { return s_Down.Count > 0; } }
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_Touches.Length) throw new ArgumentOutOfRangeException("index", "Index out of bounds.");
            return s_Touches[index];
        }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }
        public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(KeyFromName(name)); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        /// <summary>
        /// Buttons and axes always give false and 0 for any name; Unity reads the axes set up in
        /// the Input Manager and gives an error for a name that is not set up.
        /// </summary>
        public static bool GetButton(string name) { return false; }
        public static bool GetButtonDown(string name) { return false; }
        public static bool GetButtonUp(string name) { return false; }
        public static float GetAxis(string name) { return 0f; }
        public static float GetAxisRaw(string name) { return 0f; }

        /// <summary>Forgets every key state of this frame, as Unity does.</summary>
        public static void ResetInputAxes()
        {
            s_Down.Clear();
            s_Held.Clear();
            s_Up.Clear();
        }

        /// <summary>
        /// An unknown name maps to KeyCode.None, so the string key queries then give false; Unity
        /// throws an ArgumentException for a key name it does not know.
        /// </summary>
        static KeyCode KeyFromName(string name)
        {
            KeyCode k;
            if (name == "escape") return KeyCode.Escape;
            if (name == "space") return KeyCode.Space;
            if (name == "return" || name == "enter") return KeyCode.Return;
            if (name != null && name.Length == 1 && Enum.TryParse<KeyCode>(name.ToUpperInvariant(), out k)) return k;
            if (Enum.TryParse<KeyCode>(name, true, out k)) return k;
            return KeyCode.None;
        }

        /// <summary>Frame start: queued presses become held and down; keys held last frame become released.</summary>
        internal static void BeginFrame()
        {
            s_Down.Clear();
            s_Up.Clear();
            foreach (KeyCode k in s_Release) { if (s_Held.Remove(k)) s_Up.Add(k); }
            s_Release.Clear();
            foreach (KeyCode k in s_Queued) { s_Held.Add(k); s_Down.Add(k); s_Release.Add(k); }
            s_Queued.Clear();
            s_Touches = s_TouchFrames.Count > 0 ? s_TouchFrames.Dequeue() : new Touch[0];
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127,
        Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263,
        Keypad8 = 264, Keypad9 = 265, KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269,
        KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Menu = 319,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329
    }

    /// <summary>Key/value store kept in persistentDataPath/playerprefs.txt (one "type\tkey\tvalue" line each, escaped).</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values;
        static string s_LoadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (s_Values == null || s_LoadedFrom != path) Load(path);
                return s_Values;
            }
        }

        static void Load(string path)
        {
            s_Values = new Dictionary<string, object>();
            s_LoadedFrom = path;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), val = Unescape(p[2]);
                if (p[0] == "i") s_Values[key] = int.Parse(val, CultureInfo.InvariantCulture);
                else if (p[0] == "f") s_Values[key] = float.Parse(val, CultureInfo.InvariantCulture);
                else s_Values[key] = val;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else b.Append(s[i]);
            }
            return b.ToString();
        }

        public static void Save()
        {
            StringBuilder b = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string val = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture)
                    : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                b.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(val)).Append('\n');
            }
            File.WriteAllText(FilePath, b.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Each Set and each delete writes the whole file at once; Unity keeps changes in memory
        /// until Save or a normal quit.
        /// </summary>
        static void Set(string key, object value) { Values[key] = value; Save(); }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public class TextAsset : Object
    {
        string m_Text;
        byte[] m_Bytes;

        public TextAsset() { m_Text = ""; }
        public TextAsset(string text) { m_Text = text ?? ""; }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes;
        }

        public string text
        {
            get
            {
                if (m_Text == null)
                {
                    // Like Unity: UTF-8, a byte order mark dropped.
                    m_Text = new UTF8Encoding(false).GetString(m_Bytes);
                    if (m_Text.Length > 0 && m_Text[0] == '\uFEFF') m_Text = m_Text.Substring(1);
                }
                return m_Text;
            }
        }

        public byte[] bytes { get { return m_Bytes ?? Encoding.UTF8.GetBytes(m_Text); } }

        public override string ToString() { return text; }
    }

    /// <summary>
    /// Resources.Load: Resources/NAME.txt beside the build output gives a TextAsset; no such file and a TextAsset (or no
    /// particular type) asked gives null; any other asked type (art: atlas, texture, clip, prefab...) gives a blank
    /// placeholder, the same one for the same path and type: a component type on an inactive asset GameObject, or a new
    /// asset object of that type. Placeholders are assets: never in the scene, so they never Awake or Update.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        /// <summary>The folder read for NAME.txt; default AppContext.BaseDirectory/Resources.</summary>
        public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            if (systemTypeInstance == null) systemTypeInstance = typeof(Object);
            string key = path + "|" + systemTypeInstance.FullName;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && cached) return cached;

            Object result = null;
            string file = Path.Combine(Folder, path.Replace('\\', '/') + ".txt");
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) && File.Exists(file))
            {
                string name = Path.GetFileName(path);
                result = new TextAsset(name, File.ReadAllBytes(file));
            }
            else if (systemTypeInstance == typeof(Object) || typeof(TextAsset).IsAssignableFrom(systemTypeInstance))
            {
                return null;
            }
            else
            {
                result = Placeholder(path, systemTypeInstance);
            }
            if (result != null) s_Cache[key] = result;
            return result;
        }

        static Object Placeholder(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(GameObject))
                return new GameObject(name, true);
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                GameObject go = new GameObject(name, true);
                return go.AddComponentSilently(type);
            }
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
            {
                Object o = (Object)Activator.CreateInstance(type, true);
                o.name = name;
                return o;
            }
            return null;
        }

        /// <summary>
        /// LoadAll always gives an empty array, and UnloadAsset does nothing; Unity returns every
        /// asset under the path.
        /// </summary>
        public static Object[] LoadAll(string path) { return new Object[0]; }
        public static Object[] LoadAll(string path, Type systemTypeInstance) { return new Object[0]; }
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }

        public static void UnloadAsset(Object assetToUnload) { }

        /// <summary>
        /// Nothing is unloaded; the returned operation is already done.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// isDone is always true and progress always 1; Unity reports the operation's real
        /// progress.
        /// </summary>
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; }
    }
}
