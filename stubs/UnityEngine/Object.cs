// Part of the engine stand-in: Object (null semantics, Destroy, Instantiate), GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        internal int m_id = Interlocked.Increment(ref s_nextId);
        internal bool m_destroyed, m_dying;
        string m_name = "";

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return m_name; }
        internal virtual void SetName(string value) { m_name = value; }
        public HideFlags hideFlags { get; set; }
        internal Object ShallowCopy() { Object o = (Object)MemberwiseClone(); o.m_id = Interlocked.Increment(ref s_nextId); return o; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // A destroyed object compares equal to null, as in the engine.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null), bn = ReferenceEquals(b, null);
            if (an && bn) return true;
            if (bn) return a.m_destroyed;
            if (an) return b.m_destroyed;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (!ReferenceEquals(other, null) && ReferenceEquals(o, null)) return false;
            return this == o;
        }
        public override int GetHashCode() { return m_id; }

        /// <summary>Destroys at the end of the frame (OnDisable/OnDestroy then); with t, after t seconds.</summary>
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!ReferenceEquals(obj, null)) Engine.QueueDestroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            Component c = target as Component;
            if (c != null) go = c.gameObject;
            // This marks the root of the given object's hierarchy, so passing a child GameObject
            // or a child's component makes its whole root survive a scene load. Unity applies this
            // only to a root GameObject or a component on one, and warns otherwise.
            if (!ReferenceEquals(go, null)) go.transform.root.gameObject.m_dontDestroyOnLoad = true;
        }

        /// <summary>Clones a GameObject (or a component's GameObject) with its children and components;
        /// the copy is named "name(Clone)". Throws ArgumentException for null, as the engine does.</summary>
        public static Object Instantiate(Object original)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            return Engine.Clone(original, null);
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        /// <summary>Live objects of the type on active GameObjects, in creation order.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> res = new List<Object>();
            foreach (GameObject go in Engine.s_objects.ToArray())
            {
                if (go.m_destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) res.Add(go);
                foreach (Component c in go.m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) res.Add(c);
            }
            return res.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_dontDestroyOnLoad;
        /// <summary>Part of a prefab asset (Resources.Load): not a live object, its scripts get no messages.</summary>
        internal bool m_asset;
        string m_tag = "Untagged";
        int m_layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool register)
        {
            this.name = name;
            Transform t = new Transform();
            t.m_gameObject = this;
            m_components.Add(t);
            m_asset = !register;
            if (register) Engine.s_objects.Add(this);
        }

        public Transform transform { get { return (Transform)m_components[0]; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is stored as a tag here, and CompareTag only compares strings. Unity throws
        /// when the setter gets a tag that is not defined in the tag manager, and CompareTag
        /// reports an error for such a tag.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value; } }
        public bool CompareTag(string t) { return m_tag == t; }
        /// <summary>
        /// Any int is stored as the layer here. Unity accepts only 0 to 31 and reports an error for
        /// other values.
        /// </summary>
        public int layer { get { return m_layer; } set { m_layer = value; } }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.m_parent) if (!t.m_gameObject.m_activeSelf) return false;
                return true;
            }
        }

        /// <summary>Changes activeSelf; Awake/OnEnable or OnDisable run on the components whose state changes.</summary>
        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            bool was = activeInHierarchy;
            m_activeSelf = value;
            Engine.ActivationChanged(this, was);
        }

        public Component AddComponent(Type type) { return Engine.AddComponent(this, type); }
        public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component[] GetComponents(Type type)
        {
            List<Component> res = new List<Component>();
            foreach (Component c in m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) res.Add(c);
            return res.ToArray();
        }
        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }

        /// <summary>Self first, then children depth-first; only active GameObjects unless includeInactive.</summary>
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (includeInactive || activeInHierarchy)
            {
                Component c = GetComponent(type);
                if (c != null) return c;
            }
            foreach (Transform ch in transform.m_children)
            {
                Component c = ch.m_gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> res = new List<Component>();
            CollectInChildren(type, includeInactive, res);
            return res.ToArray();
        }
        void CollectInChildren(Type type, bool includeInactive, List<Component> res)
        {
            if (includeInactive || activeInHierarchy) res.AddRange(GetComponents(type));
            foreach (Transform ch in transform.m_children) ch.m_gameObject.CollectInChildren(type, includeInactive, res);
        }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
        }

        /// <summary>Self first, then the parents; only active GameObjects.</summary>
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transform; t != null; t = t.m_parent)
            {
                if (!t.m_gameObject.activeInHierarchy) continue;
                Component c = t.m_gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public T[] GetComponentsInParent<T>()
        {
            List<T> res = new List<T>();
            for (Transform t = transform; t != null; t = t.m_parent)
                if (t.m_gameObject.activeInHierarchy) res.AddRange(t.m_gameObject.GetComponents<T>());
            return res.ToArray();
        }

        // legacy shortcuts
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        /// <summary>The first active GameObject with that name; a path "A/B/C" matches C under B under an object A
        /// (anywhere, or at the root when the path starts with "/").</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            string rest = string.Join("/", parts, 1, parts.Length - 1);
            foreach (GameObject go in Engine.s_objects.ToArray())
            {
                if (go.m_destroyed || go.name != parts[0] || !go.activeInHierarchy) continue;
                if (rootOnly && go.transform.m_parent != null) continue;
                if (parts.Length == 1) return go;
                Transform t = go.transform.FindActive(rest);
                if (t != null) return t.m_gameObject;
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        /// <summary>
        /// A tag that no live, active object carries gives an empty array here, and
        /// FindGameObjectWithTag then gives null, whether the tag is defined or not. Unity throws
        /// for a tag that is not defined in the tag manager.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> res = new List<GameObject>();
            foreach (GameObject go in Engine.s_objects.ToArray())
                if (!go.m_destroyed && go.m_tag == tag && go.activeInHierarchy) res.Add(go);
            return res.ToArray();
        }
    }

    public class Component : Object
    {
        [ThreadStatic] internal static GameObject s_constructingOwner;
        internal GameObject m_gameObject;

        public Component() { m_gameObject = s_constructingOwner; }

        internal override string GetName() { return ReferenceEquals(m_gameObject, null) ? base.GetName() : m_gameObject.name; }
        internal override void SetName(string value) { if (ReferenceEquals(m_gameObject, null)) base.SetName(value); else m_gameObject.name = value; }

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return ReferenceEquals(m_gameObject, null) ? null : m_gameObject.transform; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }

        // legacy shortcuts
        public Camera camera { get { return GetComponent<Camera>(); } }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        /// <summary>Setting it runs OnEnable/OnDisable when the effective state changes.</summary>
        public bool enabled
        {
            get { return m_enabled; }
            set { if (m_enabled == value) return; m_enabled = value; Engine.Refresh(this); }
        }
    }

    /// <summary>Scripts: the engine calls their messages (Awake, OnEnable, Start, Update, ...) by name, private ones too.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started, m_on;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutine(this, routine); }
        public void StopCoroutine(Coroutine routine) { Engine.StopCoroutine(this, routine); }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
    }

    public class YieldInstruction { }

    /// <summary>A running coroutine; yielding it waits until it finishes.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal bool m_done;
        internal int m_resumeFrame;
        internal float m_resumeTime;
        internal Coroutine m_waitCoroutine;
        internal WWW m_waitWWW;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
}
