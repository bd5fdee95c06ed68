// Stand-in for the Unity engine: GameObject (components, activation, messages, tags, Find) and the cloner behind Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's GameObject: every object holds a component list that always starts with its
    /// own Transform, scene objects sit in a static registry walked by Find and the tag searches,
    /// and whether an object counts as active is worked out by walking up the parent chain each
    /// time. Activation changes run Awake/OnEnable or OnDisable down through the active children.
    /// Messages and lookups by name go through reflection. Cloner builds the copied hierarchy in
    /// two passes: it first makes empty objects and components while mapping each original to its
    /// copy, then copies fields through that map so that references into the copied tree point at
    /// the copies. Only after both passes does it activate the clone.
    /// </summary>
    public sealed class GameObject : Object
    {
        /// <summary>Every live scene object (not assets such as Resources placeholders), in creation order.</summary>
        internal static readonly List<GameObject> s_SceneObjects = new List<GameObject>();

        /// <summary>
        /// Hook for scene content: called when GetComponent finds no component of the asked type; a non-null
        /// result is returned to the caller instead of null. Null (the default) gives Unity's answer.
        /// </summary>
        public static Func<GameObject, Type, Component> MissingComponentHandler;

        internal readonly List<Component> m_Components = new List<Component>();
        readonly Transform m_Transform;
        bool m_ActiveSelf = true;
        internal bool m_IsAsset;
        string m_Tag = "Untagged";

        /// <summary>Free mark for the host (e.g. "scene content"); the engine does not read it.</summary>
        public object hostTag;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            if (components != null)
                foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_IsAsset = asset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Transform.m_Awoken = true;
            m_Components.Add(m_Transform);
            if (!asset) s_SceneObjects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return m_Transform; } }
        /// <summary>
        /// Any int is kept here, whereas Unity logs an error for a layer outside 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }

        public string tag
        {
            get { return m_Tag; }
            // Any string is stored here and null becomes "Untagged", whereas Unity logs an error
            // for a tag that is not defined in the tag manager.
            set { m_Tag = value ?? "Untagged"; }
        }

        /// <summary>
        /// This is a plain string comparison, so an undefined tag just gives false here, whereas
        /// Unity logs an error for a tag that is not defined.
        /// </summary>
        public bool CompareTag(string t) { return m_Tag == t; }

        // ---- activation -------------------------------------------------------------------------------
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || m_IsAsset) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        /// <summary>The old API: whether the object is active in the hierarchy; setting it is SetActive.</summary>
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        /// <summary>The old shortcut for GetComponent&lt;Renderer&gt;().</summary>
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            bool after = activeInHierarchy;
            if (before != after) PropagateActivation(after);
        }

        internal void SetActiveSilently(bool value) { m_ActiveSelf = value; }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in m_Transform.m_Children.ToArray()) t.m_GameObject.SetActiveRecursively(state);
            SetActive(state);
        }

        /// <summary>Runs Awake/OnEnable (or OnDisable) on this object's components and its active children's.</summary>
        internal void PropagateActivation(bool nowActive)
        {
            if (nowActive)
            {
                foreach (Component c in m_Components.ToArray())
                {
                    if (!activeInHierarchy) return;
                    if (c.m_GameObject == this) c.Activate();
                }
            }
            else
            {
                foreach (Component c in m_Components.ToArray())
                {
                    c.Deactivate();
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null) EnginePlayer.StopCoroutines(mb, null, null, null);
                }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                if (child.m_GameObject.m_ActiveSelf && !child.m_GameObject.m_Destroyed && child.m_Parent == m_Transform)
                    child.m_GameObject.PropagateActivation(nowActive);
            }
        }

        // ---- components -------------------------------------------------------------------------------
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (m_Destroyed) return null;
            if (componentType == typeof(Transform)) return m_Transform;
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: '" + componentType.Name + "' is not a component type that can be added.");
                return null;
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && !req.IsAbstract && FindOwn(req) == null) AddComponent(req);
            }
            Component c = AddComponentSilently(componentType);
            if (SceneLoading.Hold(c)) return c;
            if (activeInHierarchy) c.Activate();
            return c;
        }

        /// <summary>Adds without Awake/OnEnable (clones, placeholders, held-back scene components).</summary>
        internal Component AddComponentSilently(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (!m_IsAsset) EnginePlayer.RegisterComponent(c);
            return c;
        }

        public Component AddComponent(string className)
        {
            Type t = FindType(className);
            return t == null ? null : AddComponent(t);
        }

        internal static Type FindType(string className)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className, false);
                if (t == null) t = a.GetType("UnityEngine." + className, false);
                if (t != null) return t;
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && t.Name == className && typeof(Component).IsAssignableFrom(t)) return t;
            }
            return null;
        }

        Component FindOwn(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public Component GetComponent(Type type)
        {
            if (m_Destroyed || type == null) return null;
            Component c = FindOwn(type);
            if (c == null && MissingComponentHandler != null) c = MissingComponentHandler(this, type);
            return c;
        }

        public T GetComponent<T>()
        {
            object c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)c;
        }

        public Component GetComponent(string type)
        {
            if (m_Destroyed) return null;
            foreach (Component c in m_Components)
            {
                if (c.m_Destroyed) continue;
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                    if (t.Name == type || t.FullName == type) return c;
            }
            Type found = FindType(type);
            if (found != null && MissingComponentHandler != null) return MissingComponentHandler(this, found);
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> r = new List<Component>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) r.Add(c);
            return r.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<T> r = new List<T>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) r.Add((T)(object)c);
            return r.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            object c = GetComponentInChildren(typeof(T), includeInactive);
            return c == null ? default(T) : (T)c;
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (m_Destroyed) return null;
            if (includeInactive || activeInHierarchy)
            {
                Component own = FindOwn(type);
                if (own != null) return own;
            }
            foreach (Transform child in m_Transform.m_Children)
            {
                Component c = child.m_GameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            CollectInChildren(type, includeInactive, r);
            return r.ToArray();
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> r = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, r);
            T[] a = new T[r.Count];
            for (int i = 0; i < a.Length; i++) a[i] = (T)(object)r[i];
            return a;
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> r)
        {
            if (m_Destroyed) return;
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) r.Add(c);
            foreach (Transform child in m_Transform.m_Children)
                child.m_GameObject.CollectInChildren(type, includeInactive, r);
        }

        public T GetComponentInParent<T>()
        {
            object c = GetComponentInParent(typeof(T));
            return c == null ? default(T) : (T)c;
        }

        public Component GetComponentInParent(Type type)
        {
            // This search skips no object for being inactive, whereas Unity's GetComponentInParent
            // without includeInactive returns components only from active objects.
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                Component c = t.m_GameObject.FindOwn(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---- messages ---------------------------------------------------------------------------------
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        /// <summary>Calls methodName on every component of this object (public or not), with value or with no argument.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!DeliverMessage(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
                any |= t.m_GameObject.DeliverMessage(methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        bool Broadcast(string methodName, object parameter)
        {
            bool any = DeliverMessage(methodName, parameter);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                any |= child.m_GameObject.Broadcast(methodName, parameter);
            return any;
        }

        /// <summary>Messages reach the components of an active object only, enabled or not, as in Unity.</summary>
        internal bool DeliverMessage(string methodName, object value)
        {
            if (m_Destroyed || !activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (c.m_Destroyed || !(c is MonoBehaviour)) continue;
                MethodInfo m = Lifecycle.FindMethod(c.GetType(), methodName, value == null ? -1 : -2);
                if (m == null) continue;
                any = true;
                ParameterInfo[] ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null : new object[] { Lifecycle.ConvertArg(value, ps[0].ParameterType) };
                object r = Lifecycle.Invoke(c, m, args);
                System.Collections.IEnumerator e = r as System.Collections.IEnumerator;
                if (e != null) EnginePlayer.StartCoroutine((MonoBehaviour)c, e, methodName);
            }
            return any;
        }

        // ---- finding ----------------------------------------------------------------------------------
        /// <summary>An active object by name, or by path "a/b/c" from a root ("/a/b" too).</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in s_SceneObjects.ToArray())
                {
                    if (go.m_Destroyed || go.m_Transform.m_Parent != null || go.name != rootName) continue;
                    Transform t = slash < 0 ? go.m_Transform : go.m_Transform.FindPath(path.Substring(slash + 1), false);
                    if (t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject;
                }
                return null;
            }
            foreach (GameObject go in s_SceneObjects.ToArray())
                if (!go.m_Destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined or null tag just yields an empty array here, whereas Unity throws a
            // UnityException for a tag that is not defined.
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject go in s_SceneObjects.ToArray())
                if (!go.m_Destroyed && go.m_Tag == tag && go.activeInHierarchy) r.Add(go);
            return r.ToArray();
        }

        // ---- destruction ------------------------------------------------------------------------------
        internal void DestroyHierarchy()
        {
            if (m_Destroyed) return;
            if (activeInHierarchy) PropagateActivation(false);
            DestroyRecursive();
            if (m_Transform.m_Parent != null) RefList.Remove(m_Transform.m_Parent.m_Children, m_Transform);
            m_Transform.m_Parent = null;
        }

        void DestroyRecursive()
        {
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.m_GameObject.DestroyRecursive();
            foreach (Component c in m_Components.ToArray())
                if (!(c is Transform)) c.DestroyComponent(false);
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
            RefList.Remove(s_SceneObjects, this);
        }
    }

    /// <summary>Copies an object with its components and children for Instantiate.</summary>
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
        {
            if (Object.IsNullOrDestroyed(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component) srcGo = ((Component)original).gameObject;
            if (srcGo == null)
            {
                // A plain asset (texture, material, ...): a shallow copy.
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, original.GetType(), new Dictionary<Object, Object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            GameObject root;
                root = CreateShell(srcGo, map);
                root.name = srcGo.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> kv in new List<KeyValuePair<Object, Object>>(map))
                {
                    Component sc = kv.Key as Component;
                    if (sc == null || sc is Transform) continue;
                    CopyFields(sc, kv.Value, sc.GetType(), map);
                    ((Component)kv.Value).m_Awoken = false;
                    ((Component)kv.Value).m_EnableCalled = false;
                    MonoBehaviour mb = kv.Value as MonoBehaviour;
                    if (mb != null) mb.m_Started = false;
                }
                if (parent != null) root.transform.SetParentSilently(parent);
                if (placed)
                {
                    root.transform.position = position;
                    root.transform.rotation = rotation;
                }
                else if (parent != null)
                {
                    root.transform.localPosition = srcGo.transform.localPosition;
                }
            if (!SceneLoading.HoldAll(root) && root.activeInHierarchy) root.PropagateActivation(true);

            if (original is GameObject) return root;
            return map[original];
        }

        static GameObject CreateShell(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, false);
            map[src] = go;
            map[src.transform] = go.transform;
            go.SetActiveSilently(src.activeSelf);
            go.tag = src.tag;
            go.layer = src.layer;
            go.hostTag = src.hostTag;
            Transform st = src.transform, dt = go.transform;
            dt.m_LocalPosition = st.m_LocalPosition;
            dt.m_LocalRotation = st.m_LocalRotation;
            dt.m_LocalScale = st.m_LocalScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component copy = go.AddComponentSilently(c.GetType());
                map[c] = copy;
            }
            foreach (Transform child in st.m_Children)
            {
                GameObject cg = CreateShell(child.gameObject, map);
                cg.transform.SetParentSilently(dt);
                cg.transform.m_LocalPosition = child.m_LocalPosition;
            }
            return go;
        }

        static readonly HashSet<Type> s_EngineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        internal static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                if (s_EngineBases.Contains(t))
                {
                    if (t == typeof(Behaviour)) ((Behaviour)dst).m_Enabled = ((Behaviour)src).m_Enabled;
                    continue;
                }
                // Every instance field is copied, public or private, whereas Unity's Instantiate
                // copies only serialized fields, so a private field without SerializeField keeps
                // its initializer value in a Unity clone.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        /// <summary>Object references into the copied hierarchy point at the copies (as Unity does); arrays, lists,
        /// dictionaries and sets are new containers (Unity serializes them); delegates are not copied (the copy keeps its own).</summary>
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : value;
            }
            Array arr = value as Array;
            if (arr != null && arr.Rank == 1)
            {
                Array copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                return copy;
            }
            System.Collections.IList list = value as System.Collections.IList;
            Type vt = value.GetType();
            if (list != null && vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                System.Collections.IList copy = (System.Collections.IList)Activator.CreateInstance(vt);
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            if (vt.IsGenericType && (vt.GetGenericTypeDefinition() == typeof(Dictionary<,>) || vt.GetGenericTypeDefinition() == typeof(HashSet<>)))
                return Activator.CreateInstance(vt, value);
            return value;
        }

        sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
    }
}
