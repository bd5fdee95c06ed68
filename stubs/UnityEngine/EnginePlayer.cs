// Stand-in for the Unity engine: the player loop the host drives, coroutines, invokes, level loading and the hold on
// Awake used while a scene is built.
//
// HOST API (namespace UnityEngine):
//   EnginePlayer.RunFrame()                  one frame: Time advances by Time.FrameStep (1/30 s, scaled by Time.timeScale
//                                            for deltaTime/time); keys pressed with PressKey go down; Start for behaviours
//                                            not yet started; Update; invokes due; coroutines (null / WaitForSeconds /
//                                            nested); LateUpdate; WaitForEndOfFrame coroutines; deferred Destroy; a
//                                            requested level load.
//   EnginePlayer.RunFrames(int count)        RunFrame count times.
//   EnginePlayer.RunSeconds(float seconds)   as many frames as make up that unscaled time (at least one).
//   EnginePlayer.RunStarts()                 Start for every active enabled behaviour not started yet (RunFrame does it).
//   EnginePlayer.SetExecutionOrder(Type type, int order)  Unity's Script Execution Order: lower runs first (Awake/OnEnable
//                                            on scene load, Start, Update, LateUpdate); default 0; ties keep add order.
//   EnginePlayer.SendApplicationPause(bool paused) / SendApplicationQuit()  OnApplicationPause / OnApplicationQuit to every
//                                            active enabled behaviour.
//   EnginePlayer.PressKey(KeyCode key)       the key is down (GetKey/GetKeyDown) during the next frame only, up after it.
//   EnginePlayer.QueueTouches(Touch[] frame) the touches (Input.touchCount/GetTouch) of the next frame not yet given any.
//   EnginePlayer.FrameRunning                true while RunFrame is running.
//   EnginePlayer.Reset()                     destroys every object (kept ones too), drops invokes, coroutines, builders,
//                                            recorded Quit/OpenURL/errors, zeroes Time, reloads env (GAME_*) values.
//   Application.RegisterLevelBuilder(int level, Action builder[, string name])  the scene builder for a level.
//   Application.LoadLevel(int) / Application.loadedLevel / Application.loadedLevelName: see Application.
//   Application.OpenedURLs (List<string>), Application.QuitCount (int), Application.QuitRequested (bool).
//   Application.platform / systemLanguage / persistentDataPath: settable by the host (else from env).
//   SceneLoading.Begin() / SceneLoading.End(): between them AddComponent holds back Awake/OnEnable; End runs, for every
//                                            component added meanwhile and in add order, Awake then OnEnable (when its
//                                            object is active in the hierarchy; otherwise when it first becomes active).
//                                            Nestable; LoadLevel wraps the builder in Begin/End itself.
//   SceneLoading.IsLoading                   true between Begin and End.
//   GameObject.MissingComponentHandler / Transform.MissingChildHandler: hooks for scene content (see their comments).
//   GameObject.hostTag: a free mark for the host.
//   Debug.Errors, Debug.Exceptions, Debug.RethrowExceptions, Debug.WriteLogs: what went wrong inside engine callbacks.
//   Resources.Folder: where Resources/NAME.txt are read (default beside the build output).
//   Application.internetReachability, Screen.width/height/dpi/orientation, Input.mousePosition: plain settable statics.
// TIMING: Object.Destroy and Application.LoadLevel called from game code take effect at the end of the frame (in RunFrame),
// or, outside a frame (e.g. the host's SendMessage for a click), when the outermost engine call into game code returns;
// called by the host itself outside a frame they take effect at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EnginePlayer
    {
        // Every live (non-asset) component, in add order; the frame loop walks this.
        static readonly List<Component> s_Components = new List<Component>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<int, Action> s_Builders = new Dictionary<int, Action>();
        static readonly Dictionary<int, string> s_LevelNames = new Dictionary<int, string>();

        internal static int PendingLevel = -1;
        static int s_LoadingLevel = -1;
        internal static float LevelLoadTime;

        public static bool FrameRunning { get; private set; }

        // Depth of game code called by the engine (lifecycle, messages, invokes). Destroy and LoadLevel made from game code
        // wait for the end of the frame, or, outside a frame (a host's SendMessage), until that outermost call returns.
        static int s_CallbackDepth;

        static bool Deferring { get { return FrameRunning || s_CallbackDepth > 0; } }

        internal static void EnterCallback() { s_CallbackDepth++; }

        static bool s_Flushing;

        internal static void ExitCallback()
        {
            if (--s_CallbackDepth > 0 || FrameRunning || s_Flushing) return;
            s_Flushing = true;
            try
            {
                if (s_PendingDestroy.Count > 0) RunDestroys();
            }
            finally
            {
                s_Flushing = false;
            }
            if (PendingLevel >= 0) LoadPendingLevel();
        }

        sealed class InvokeEntry
        {
            internal MonoBehaviour target;
            internal string method;
            internal float time;
            internal float repeat;
            internal bool cancelled;
        }

        // ---- script execution order (Unity's project setting) -----------------------------------------
        static readonly Dictionary<Type, int> s_Order = new Dictionary<Type, int>();

        /// <summary>Like Unity's Script Execution Order setting: behaviours of a type with a lower order run their Awake/OnEnable
        /// (on scene load), Start, Update and LateUpdate before those with a higher one; the default is 0, and equal orders
        /// keep add order. Applies to the type and the types derived from it.</summary>
        public static void SetExecutionOrder(Type type, int order) { s_Order[type] = order; }

        static int OrderOf(Component c)
        {
            int o;
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                if (s_Order.TryGetValue(t, out o)) return o;
            return 0;
        }

        static Component[] InExecutionOrder() { return InExecutionOrder(s_Components); }

        internal static Component[] InExecutionOrder(List<Component> list)
        {
            Component[] a = list.ToArray();
            if (s_Order.Count == 0) return a;
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderBy(a, OrderOf));
        }

        // ---- registration ----------------------------------------------------------------------------
        internal static void RegisterComponent(Component c) { s_Components.Add(c); }

        internal static void ForgetComponent(Component c)
        {
            RefList.Remove(s_Components, c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                CancelInvoke(mb, null);
                StopCoroutines(mb, null, null, null);
            }
        }

        internal static void RegisterLevel(int level, Action builder, string name)
        {
            s_Builders[level] = builder;
            if (name != null) s_LevelNames[level] = name;
        }

        internal static int LevelCount
        {
            get { int n = 0; foreach (int k in s_Builders.Keys) n = Math.Max(n, k + 1); return n; }
        }

        internal static int LevelIndexOf(string name)
        {
            foreach (KeyValuePair<int, string> kv in s_LevelNames)
                if (kv.Value == name) return kv.Key;
            int i;
            if (int.TryParse(name, out i)) return i;
            Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been registered.");
            return -1;
        }

        // ---- frames ----------------------------------------------------------------------------------
        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) RunFrame();
        }

        public static void RunSeconds(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / Time.FrameStep - 1e-4));
            RunFrames(frames);
        }

        public static void PressKey(KeyCode key) { Input.s_Queued.Add(key); }

        /// <summary>The touches of one coming frame (none: a frame without touches); each call queues the frame after.</summary>
        public static void QueueTouches(params Touch[] frame) { Input.s_TouchFrames.Enqueue(frame); }

        public static void RunFrame()
        {
            if (FrameRunning) throw new InvalidOperationException("RunFrame called from inside a frame.");
            FrameRunning = true;
            try
            {
                Time.unscaledDeltaTime = Time.FrameStep;
                Time.deltaTime = Time.FrameStep * Time.timeScale;
                Time.time += Time.deltaTime;
                Time.unscaledTime += Time.FrameStep;
                Time.realtimeSinceStartup += Time.FrameStep;
                Time.frameCount++;
                Input.BeginFrame();

                RunStarts();
                foreach (Component c in InExecutionOrder())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_Started && IsRunning(mb)) Lifecycle.Call(mb, "Update");
                }
                RunInvokes();
                RunCoroutines(false);
                foreach (Component c in InExecutionOrder())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_Started && IsRunning(mb)) Lifecycle.Call(mb, "LateUpdate");
                }
                RunCoroutines(true);
                RunDestroys();
            }
            finally
            {
                FrameRunning = false;
            }
            if (PendingLevel >= 0) LoadPendingLevel();
        }

        static bool IsRunning(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_Enabled && mb.m_EnableCalled && mb.m_GameObject != null && mb.m_GameObject.activeInHierarchy;
        }

        public static void RunStarts()
        {
            // Starts may create further behaviours: those get Start too before the first Update.
            for (int pass = 0; pass < 8; pass++)
            {
                bool any = false;
                foreach (Component c in InExecutionOrder())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.m_Started || !IsRunning(mb)) continue;
                    mb.m_Started = true;
                    any = true;
                    Lifecycle.Call(mb, "Start");
                }
                if (!any) break;
            }
        }

        /// <summary>Sends OnApplicationPause(paused) to every active behaviour.</summary>
        public static void SendApplicationPause(bool paused)
        {
            foreach (Component c in s_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && IsRunning(mb)) Lifecycle.Call(mb, "OnApplicationPause", paused);
            }
        }

        /// <summary>Sends OnApplicationQuit to every active behaviour.</summary>
        public static void SendApplicationQuit()
        {
            foreach (Component c in s_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && IsRunning(mb)) Lifecycle.Call(mb, "OnApplicationQuit");
            }
        }

        // ---- destroy ---------------------------------------------------------------------------------
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (!Deferring && delay <= 0f) { Object.DestroyNow(obj); return; }
            obj.m_DestroyPending = true;
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            for (int i = 0; i < s_PendingDestroy.Count; i++)
            {
                KeyValuePair<Object, float> kv = s_PendingDestroy[i];
                if (kv.Value > Time.time + 1e-5f && !Object.IsNullOrDestroyed(kv.Key)) continue;
                s_PendingDestroy.RemoveAt(i--);
                Object.DestroyNow(kv.Key);
            }
        }

        // ---- invokes ---------------------------------------------------------------------------------
        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            if (Lifecycle.FindMethod(target.GetType(), method, 0) == null)
            {
                Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            if (repeat == 0f) repeat = -1f;
            s_Invokes.Add(new InvokeEntry { target = target, method = method, time = Time.time + Math.Max(0f, time), repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            foreach (InvokeEntry e in s_Invokes)
                if (e.target == (object)target && (method == null || e.method == method)) e.cancelled = true;
            s_Invokes.RemoveAll(e => e.cancelled);
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            foreach (InvokeEntry e in s_Invokes)
                if (!e.cancelled && e.target == (object)target && (method == null || e.method == method)) return true;
            return false;
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.cancelled || e.time > Time.time + 1e-5f) continue;
                if (e.target.m_Destroyed) { e.cancelled = true; continue; }
                if (e.repeat > 0f) e.time += e.repeat;
                else e.cancelled = true;
                MethodInfo m = Lifecycle.FindMethod(e.target.GetType(), e.method, 0);
                if (m == null) continue;
                object r = Lifecycle.Invoke(e.target, m, null);
                IEnumerator en = r as IEnumerator;
                if (en != null) StartCoroutine(e.target, en, e.method);
            }
            s_Invokes.RemoveAll(e => e.cancelled);
        }

        // ---- coroutines ------------------------------------------------------------------------------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine, methodName);
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine, Coroutine coroutine, string methodName)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != (object)owner || co.m_Done) continue;
                if (routine != null && co.m_Routine != routine) continue;
                if (!ReferenceEquals(coroutine, null) && co != coroutine) continue;
                if (methodName != null && co.m_MethodName != methodName) continue;
                Finish(co);
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
        }

        /// <summary>Advances a coroutine to its next yield and records what it waits for.</summary>
        static void Step(Coroutine co)
        {
            if (co.m_Done) return;
            bool more;
            EnterCallback();
            try
            {
                more = co.m_Routine.MoveNext();
            }
            catch (Exception ex)
            {
                Finish(co);
                Debug.LogException(ex);
                return;
            }
            finally
            {
                ExitCallback();
            }
            if (!more) { Finish(co); return; }
            object y = co.m_Routine.Current;
            co.m_WaitUntil = -1f;
            co.m_WaitRealtimeUntil = -1f;
            co.m_WaitChild = null;
            co.m_EndOfFrame = false;
            WaitForSeconds ws = y as WaitForSeconds;
            WaitForSecondsRealtime wr = y as WaitForSecondsRealtime;
            if (ws != null) co.m_WaitUntil = Time.time + ws.m_Seconds;
            else if (wr != null) co.m_WaitRealtimeUntil = Time.realtimeSinceStartup + wr.m_Seconds;
            else if (y is WaitForEndOfFrame) co.m_EndOfFrame = true;
            else if (y is Coroutine) co.m_WaitChild = (Coroutine)y;
            else if (y is IEnumerator)
            {
                Coroutine child = StartCoroutine(co.m_Owner, (IEnumerator)y, null);
                co.m_WaitChild = child;
            }
            co.m_ResumeFrame = Time.frameCount + (FrameRunning ? 1 : 0);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.m_Done) return false;
            if (co.m_EndOfFrame) return endOfFrame && co.m_ResumeFrame <= Time.frameCount + 1;
            if (endOfFrame) return false;
            if (!ReferenceEquals(co.m_WaitChild, null)) return co.m_WaitChild.m_Done;
            if (co.m_WaitUntil >= 0f) return Time.time + 1e-5f >= co.m_WaitUntil;
            if (co.m_WaitRealtimeUntil >= 0f) return Time.realtimeSinceStartup + 1e-5f >= co.m_WaitRealtimeUntil;
            return co.m_ResumeFrame <= Time.frameCount;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner.m_Destroyed) { Finish(co); continue; }
                if (Ready(co, endOfFrame)) Step(co);
            }
        }

        // ---- levels ----------------------------------------------------------------------------------
        internal static void RequestLevel(int index)
        {
            if (index < 0) return;
            if (index == PendingLevel || index == s_LoadingLevel) return;
            if (!s_Builders.ContainsKey(index))
            {
                Debug.LogError("Level " + index + " couldn't be loaded because no builder was registered for it.");
                return;
            }
            PendingLevel = index;
            if (!Deferring) LoadPendingLevel();
        }

        static void LoadPendingLevel()
        {
            if (s_LoadingLevel >= 0) return;
            int level = PendingLevel;
            PendingLevel = -1;
            if (level < 0) return;
            s_LoadingLevel = level;
            try
            {
                foreach (KeyValuePair<Object, float> kv in s_PendingDestroy.ToArray()) Object.DestroyNow(kv.Key);
                s_PendingDestroy.Clear();
                foreach (GameObject go in GameObject.s_SceneObjects.ToArray())
                {
                    if (go.m_Destroyed || go.transform.m_Parent != null || go.m_DontDestroyOnLoad) continue;
                    go.DestroyHierarchy();
                }
                Application.loadedLevel = level;
                string name;
                Application.loadedLevelName = s_LevelNames.TryGetValue(level, out name) ? name : level.ToString();
                LevelLoadTime = Time.time;
                SceneLoading.Begin();
                try
                {
                    s_Builders[level]();
                }
                finally
                {
                    SceneLoading.End();
                }
                foreach (Component c in s_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && IsRunning(mb)) Lifecycle.Call(mb, "OnLevelWasLoaded", level);
                }
            }
            finally
            {
                s_LoadingLevel = -1;
            }
            if (PendingLevel >= 0 && !Deferring) LoadPendingLevel();
        }

        // ---- reset -----------------------------------------------------------------------------------
        /// <summary>Back to a blank engine: every object destroyed (with OnDisable/OnDestroy), nothing scheduled, no builders,
        /// records cleared, Time zeroed, GAME_* environment values read again.</summary>
        public static void Reset()
        {
            SceneLoading.Clear();
            s_CallbackDepth = 0;
            s_Flushing = false;
            foreach (GameObject go in GameObject.s_SceneObjects.ToArray())
                if (!go.m_Destroyed && go.transform.m_Parent == null) go.DestroyHierarchy();
            GameObject.s_SceneObjects.Clear();
            s_Components.Clear();
            s_Invokes.Clear();
            s_Coroutines.Clear();
            s_PendingDestroy.Clear();
            s_Builders.Clear();
            s_LevelNames.Clear();
            s_Order.Clear();
            PendingLevel = -1;
            s_LoadingLevel = -1;
            LevelLoadTime = 0f;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
            Application.ResetRecords();
            Application.platform = Application.ParseEnv("GAME_PLATFORM", RuntimePlatform.Android);
            Application.systemLanguage = Application.ParseEnv("GAME_LANGUAGE", SystemLanguage.English);
            Application.persistentDataPath = null;
            Random.ResetFromEnvironment();
            Time.time = Time.unscaledTime = Time.realtimeSinceStartup = 0f;
            Time.deltaTime = Time.unscaledDeltaTime = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            Input.ResetInputAxes();
            Input.s_Queued.Clear();
            Input.s_Release.Clear();
            Input.s_TouchFrames.Clear();
            Debug.Errors.Clear();
            Debug.Exceptions.Clear();
        }
    }

    /// <summary>
    /// Scene building: between Begin and End, AddComponent (and Instantiate) hold back Awake and OnEnable; End runs them for
    /// every held component in add order (Awake then OnEnable per component) whose object is active in the hierarchy; the
    /// others wake when their object first becomes active. Start follows before the first frame (EnginePlayer.RunFrame).
    /// </summary>
    public static class SceneLoading
    {
        static int s_Depth;
        static readonly List<Component> s_Held = new List<Component>();
        static readonly HashSet<Component> s_HeldSet = new HashSet<Component>(ReferenceEqualityComparer.Instance);

        public static bool IsLoading { get { return s_Depth > 0; } }

        public static void Begin() { s_Depth++; }

        public static void End()
        {
            if (s_Depth == 0) return;
            if (--s_Depth > 0) return;
            Component[] held = EnginePlayer.InExecutionOrder(s_Held);
            s_Held.Clear();
            s_HeldSet.Clear();
            foreach (Component c in held)
            {
                if (c.m_Destroyed || c.m_GameObject == null || !c.m_GameObject.activeInHierarchy) continue;
                c.Activate();
            }
        }

        internal static void Clear()
        {
            s_Depth = 0;
            s_Held.Clear();
            s_HeldSet.Clear();
        }

        internal static bool IsHeld(Component c) { return s_Depth > 0 && s_HeldSet.Contains(c); }

        internal static bool Hold(Component c)
        {
            if (s_Depth == 0) return false;
            if (s_HeldSet.Add(c)) s_Held.Add(c);
            return true;
        }

        internal static bool HoldAll(GameObject root)
        {
            if (s_Depth == 0) return false;
            foreach (Component c in root.GetComponentsInChildren(typeof(Component), true))
                if (!(c is Transform)) Hold(c);
            return true;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSecondsRealtime(float time) { m_Seconds = time; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal readonly string m_MethodName;
        internal bool m_Done;
        internal float m_WaitUntil = -1f;
        internal float m_WaitRealtimeUntil = -1f;
        internal bool m_EndOfFrame;
        internal Coroutine m_WaitChild;
        internal int m_ResumeFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_MethodName = methodName;
        }
    }
}
