// Stand-in for the Unity engine: UnityEngine.Object, Component, Behaviour and MonoBehaviour (lifecycle, messages, invokes,
// coroutines). The frame loop that drives them is in EnginePlayer.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model: each object gets a rising instance ID, and Equals, the ==
    /// operator and the bool conversion treat a destroyed object as null. Destroy is deferred
    /// through EnginePlayer.ScheduleDestroy, while DestroyImmediate goes straight to DestroyNow,
    /// which tears down a GameObject's hierarchy or runs a component's OnDisable and OnDestroy.
    /// Components forward their queries and messages to their GameObject. Activate runs Awake once,
    /// then OnEnable; Deactivate runs the matching OnDisable, and m_EnableCalled keeps the two
    /// paired. Behaviour.enabled triggers them only while the object is active in the hierarchy.
    /// Lifecycle finds message methods by reflection in the type and its bases below Object, caches
    /// hits and misses by type, name and parameter count, and logs an exception from the called
    /// method instead of throwing it.
    /// </summary>
    public class Object
    {
        static int s_NextInstanceID;
        readonly int m_InstanceID;
        string m_Name;
        internal bool m_Destroyed;
        internal bool m_DestroyPending;
        internal bool m_DontDestroyOnLoad;

        public Object()
        {
            m_InstanceID = ++s_NextInstanceID;
        }

        public virtual string name
        {
            get { return m_Name ?? ""; }
            set { m_Name = value; }
        }

        /// <summary>
        /// This stub only stores the flags and nothing here reads them, whereas Unity uses them to
        /// hide objects and to keep them out of saving and unloading.
        /// </summary>
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        internal static bool IsNullOrDestroyed(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (ReferenceEquals(other, null) || !ReferenceEquals(o, null))
                return this == o;
            return false;
        }

        public override int GetHashCode() { return m_InstanceID; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNullOrDestroyed(a), bn = IsNullOrDestroyed(b);
            if (an && bn) return true;
            if (an || bn) return false;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNullOrDestroyed(o); }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        // ---- destruction -------------------------------------------------------------------------------
        /// <summary>Destroys at the end of the current frame (at once when no frame is running), as Unity does.</summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNullOrDestroyed(obj)) return;
            EnginePlayer.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyNow(obj);
        }

        /// <summary>
        /// This stub ignores allowDestroyingAssets and always destroys the object, whereas Unity
        /// refuses to destroy an asset unless this flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            DestroyNow(obj);
        }

        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        internal static void DestroyNow(Object obj)
        {
            if (IsNullOrDestroyed(obj)) return;
            GameObject go = obj as GameObject;
            if (go != null) { go.DestroyHierarchy(); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform) { Debug.LogError("Destroying the Transform component is not allowed: destroy the GameObject instead."); return; }
                c.DestroyComponent(true);
                return;
            }
            obj.m_Destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNullOrDestroyed(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go != null) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
            else target.m_DontDestroyOnLoad = true;
        }

        // ---- instantiation ----------------------------------------------------------------------------
        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, null, true, position, rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return Cloner.Clone(original, parent, true, position, rotation);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Cloner.Clone(original, parent, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent);
        }

        // ---- finding ----------------------------------------------------------------------------------
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        /// <summary>Active objects / enabled-or-not components on active objects of the loaded scenes.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in GameObject.s_SceneObjects.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) { result.Add(go); continue; }
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) result.Add(c);
            }
            return result.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }
    }

    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject == null ? null : m_GameObject.transform; } }

        public override string name
        {
            get { return m_GameObject == null ? base.name : m_GameObject.name; }
            set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; }
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public bool CompareTag(string t) { return m_GameObject.CompareTag(t); }

        /// <summary>The old API: the object's active state (GameObject.active).</summary>
        public bool active
        {
            get { return m_GameObject != null && m_GameObject.active; }
            set { if (m_GameObject != null) m_GameObject.active = value; }
        }

        /// <summary>The old shortcut for GetComponent&lt;Renderer&gt;().</summary>
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type type) { return m_GameObject.GetComponentsInChildren(type); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return m_GameObject.GetComponentsInChildren(type, includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return m_GameObject.GetComponentInParent(type); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName) { m_GameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { m_GameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_GameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_GameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, parameter, options); }

        // ---- engine internals --------------------------------------------------------------------------
        internal bool m_Awoken;          // Awake has run
        internal bool m_EnableCalled;    // OnEnable has run and OnDisable not since

        /// <summary>Whether the component counts as enabled (Behaviour.enabled; other components always).</summary>
        internal virtual bool IsEnabledSelf { get { return true; } }

        /// <summary>Called when the component becomes active (object active in hierarchy): Awake once, then OnEnable if enabled.</summary>
        internal void Activate()
        {
            if (m_Destroyed) return;
            if (SceneLoading.IsHeld(this)) return;
            if (!m_Awoken)
            {
                m_Awoken = true;
                Lifecycle.Call(this, "Awake");
                if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy) return;
            }
            if (IsEnabledSelf && !m_EnableCalled)
            {
                m_EnableCalled = true;
                Lifecycle.Call(this, "OnEnable");
            }
        }

        /// <summary>Called when the component stops being active: OnDisable if OnEnable ran.</summary>
        internal void Deactivate()
        {
            if (m_EnableCalled)
            {
                m_EnableCalled = false;
                Lifecycle.Call(this, "OnDisable");
            }
        }

        internal void DestroyComponent(bool removeFromObject)
        {
            if (m_Destroyed) return;
            Deactivate();
            if (m_Awoken) Lifecycle.Call(this, "OnDestroy");
            m_Destroyed = true;
            EnginePlayer.ForgetComponent(this);
            if (removeFromObject && m_GameObject != null) RefList.Remove(m_GameObject.m_Components, this);
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy) return;
                if (value) Activate();
                else Deactivate();
            }
        }

        public bool isActiveAndEnabled
        {
            get { return !m_Destroyed && m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }

        internal override bool IsEnabledSelf { get { return m_Enabled; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;

        /// <summary>
        /// This stub only stores the value, whereas in Unity setting it to false skips the layout
        /// pass of OnGUI.
        /// </summary>
        public bool useGUILayout { get; set; }

        public static void print(object message) { Debug.Log(message); }

        // ---- invokes ---------------------------------------------------------------------------------
        public void Invoke(string methodName, float time) { EnginePlayer.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EnginePlayer.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EnginePlayer.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { EnginePlayer.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return EnginePlayer.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EnginePlayer.IsInvoking(this, methodName); }

        // ---- coroutines ------------------------------------------------------------------------------
        public Coroutine StartCoroutine(IEnumerator routine) { return EnginePlayer.StartCoroutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Lifecycle.FindMethod(GetType(), methodName, value == null ? -1 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            IEnumerator e = m.Invoke(this, args) as IEnumerator;
            if (e == null) return null;
            return EnginePlayer.StartCoroutine(this, e, methodName);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public void StopCoroutine(IEnumerator routine) { EnginePlayer.StopCoroutines(this, routine, null, null); }
        public void StopCoroutine(Coroutine routine) { EnginePlayer.StopCoroutines(this, null, routine, null); }
        public void StopCoroutine(string methodName) { EnginePlayer.StopCoroutines(this, null, null, methodName); }
        public void StopAllCoroutines() { EnginePlayer.StopCoroutines(this, null, null, null); }
    }

    /// <summary>Finds and calls the engine's message methods by reflection (public or not, declared in the type or a base).</summary>
    internal static class Lifecycle
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Cache = new Dictionary<(Type, string, int), MethodInfo>();
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>paramCount: 0 or 1 exactly; -1 = prefer none, else one; -2 = prefer one, else none.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            (Type, string, int) key = (type, name, paramCount);
            MethodInfo found;
            if (s_Cache.TryGetValue(key, out found)) return found;
            found = null;
            if (paramCount == -1) found = FindMethod(type, name, 0) ?? FindMethod(type, name, 1);
            else if (paramCount == -2) found = FindMethod(type, name, 1) ?? FindMethod(type, name, 0);
            else
            {
                for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(Flags))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        if (m.GetParameters().Length != paramCount) continue;
                        found = m;
                        break;
                    }
                    if (found != null) break;
                }
            }
            s_Cache[key] = found;
            return found;
        }

        internal static bool Has(Type type, string name)
        {
            return FindMethod(type, name, 0) != null;
        }

        /// <summary>Calls a parameterless engine message; an IEnumerator result is started as a coroutine (Start, etc.).</summary>
        internal static void Call(Component c, string name)
        {
            if (!(c is MonoBehaviour)) { EngineComponentMessage(c, name); return; }
            MethodInfo m = FindMethod(c.GetType(), name, 0);
            if (m == null) return;
            object r = Invoke(c, m, null);
            IEnumerator e = r as IEnumerator;
            if (e != null) EnginePlayer.StartCoroutine((MonoBehaviour)c, e, name);
        }

        internal static void Call(Component c, string name, object arg)
        {
            if (!(c is MonoBehaviour)) return;
            MethodInfo m = FindMethod(c.GetType(), name, 1);
            if (m == null) return;
            Invoke(c, m, new object[] { arg });
        }

        static void EngineComponentMessage(Component c, string name)
        {
            // Engine components with their own reaction to lifecycle (e.g. AudioSource.playOnAwake).
            IEngineLifecycle l = c as IEngineLifecycle;
            if (l != null) l.OnEngineMessage(name);
        }

        /// <summary>Invokes, logging (not throwing) an exception from the game's code as Unity does.</summary>
        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            EnginePlayer.EnterCallback();
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
                return null;
            }
            catch (ArgumentException ex)
            {
                Debug.LogError("Failed to call function " + m.Name + " of class " + m.DeclaringType.Name + ": " + ex.Message);
                return null;
            }
            finally
            {
                EnginePlayer.ExitCallback();
            }
        }

        internal static object ConvertArg(object value, Type paramType)
        {
            if (value == null)
                return paramType.IsValueType ? Activator.CreateInstance(paramType) : null;
            return value;
        }
    }

    /// <summary>List removal by reference: Unity's Equals makes every destroyed object equal to every other.</summary>
    internal static class RefList
    {
        internal static int IndexOf<T>(List<T> list, T item) where T : class
        {
            for (int i = 0; i < list.Count; i++)
                if (ReferenceEquals(list[i], item)) return i;
            return -1;
        }

        internal static bool Remove<T>(List<T> list, T item) where T : class
        {
            int i = IndexOf(list, item);
            if (i < 0) return false;
            list.RemoveAt(i);
            return true;
        }
    }

    internal interface IEngineLifecycle
    {
        void OnEngineMessage(string name);
    }
}
