// Part of the engine stand-in: Engine, the control class for the host and tests. It keeps the live objects and runs
// frames: Start of new scripts, FixedUpdate, Update, coroutines, invokes, LateUpdate, then deferred Destroy,
// level loads and the quit broadcast. Messages run in creation order; an exception in one is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
        static HashSet<KeyCode> s_keysNext = new HashSet<KeyCode>(), s_keysNow = new HashSet<KeyCode>();
        static HashSet<int> s_buttonsNext = new HashSet<int>(), s_buttonsNow = new HashSet<int>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        internal static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static double s_lastFrame;
        internal static string s_pendingLevel;
        static bool s_quitSent, s_inFrame;
        static string s_resourcesPath;

        class InvokeEntry
        {
            public MonoBehaviour target; public string name; public MethodInfo method; public float time, rate; public bool cancelled;
        }

        /// <summary>Folder Resources.Load reads (default: AppContext.BaseDirectory + "/Resources").</summary>
        public static string ResourcesPath
        {
            get { return s_resourcesPath ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
            set { s_resourcesPath = value; }
        }

        /// <summary>Set by Application.Quit() (and by Quit()); cleared by Reset().</summary>
        public static bool QuitRequested { get; private set; }

        /// <summary>The last url given to Application.OpenURL (null if none since Reset).</summary>
        public static string LastOpenedURL { get; internal set; }

        /// <summary>Runs one frame. Does not sleep.</summary>
        public static void Frame()
        {
            if (s_inFrame) throw new InvalidOperationException("Engine.Frame() called from inside a frame");
            s_inFrame = true;
            try
            {
                double now = s_clock.Elapsed.TotalSeconds;
                float real = (float)(now - s_lastFrame);
                s_lastFrame = now;
                // deltaTime is the real time since the previous Frame scaled by timeScale, with no
                // cap such as Unity's maximumDeltaTime; the first frame after Reset measures from
                // the restarted clock.
                Time.s_deltaTime = real * Time.timeScale;
                Time.s_time += Time.s_deltaTime;
                Time.s_frameCount++;
                HashSet<KeyCode> k = s_keysNow; s_keysNow = s_keysNext; s_keysNext = k; s_keysNext.Clear();
                HashSet<int> b = s_buttonsNow; s_buttonsNow = s_buttonsNext; s_buttonsNext = b; s_buttonsNext.Clear();

                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                    if (mb.m_on && !mb.m_started && !mb.m_destroyed) { mb.m_started = true; Send(mb, "Start"); }
                // FixedUpdate runs exactly once per frame, ahead of Update, rather than on Unity's
                // fixed timestep, which can run it several times or not at all in one frame.
                Pass("FixedUpdate");
                Pass("Update");
                RunCoroutines();
                RunInvokes();
                Pass("LateUpdate");
                EndOfFrame();
            }
            finally
            {
                s_inFrame = false;
                s_keysNow.Clear();
                s_buttonsNow.Clear();
            }
        }

        /// <summary>Runs frames (sleeping ~10 ms between them) until condition holds or timeoutSeconds pass; returns condition.</summary>
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.Elapsed.TotalSeconds >= timeoutSeconds) return false;
                Frame();
                if (condition()) return true;
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Runs frames for the given real seconds, sleeping ~10 ms between them.</summary>
        public static void Run(float seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do { Frame(); Thread.Sleep(10); } while (sw.Elapsed.TotalSeconds < seconds);
        }

        /// <summary>For tests: destroys every object (OnDisable/OnDestroy run), clears coroutines, invokes, input,
        /// pending destroys and loads, restarts the clock (Time.time 0, frameCount 0) and resets Application
        /// (loadedLevelName "", platform Android, systemLanguage English, log callback none; also Debug.isDebugBuild true,
        /// Time.timeScale 1, Screen.sleepTimeout, QualitySettings.vSyncCount), QuitRequested and LastOpenedURL.
        /// Keeps ResourcesPath, Application.persistentDataPath and PlayerPrefs.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && go.transform.m_parent == null) DestroyNow(go);
            s_objects.Clear();
            s_behaviours.Clear();
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroyQueue.Clear();
            s_keysNext.Clear(); s_keysNow.Clear(); s_buttonsNext.Clear(); s_buttonsNow.Clear();
            s_pendingLevel = null;
            s_quitSent = false;
            QuitRequested = false;
            LastOpenedURL = null;
            s_clock.Restart();
            s_lastFrame = 0;
            Time.Reset();
            Application.Reset();
            Resources.ClearCache();
        }

        /// <summary>That key reads as down, held and up (GetKeyDown/GetKey/GetKeyUp) during the next frame.</summary>
        public static void HoldKey(KeyCode k) { s_keysNext.Add(k); }
        /// <summary>That mouse button reads as down, held and up during the next frame.</summary>
        public static void HoldMouseButton(int b) { s_buttonsNext.Add(b); }

        /// <summary>Sends OnApplicationPause(paused) to the scripts on active objects.</summary>
        public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused, true); }

        /// <summary>Sets QuitRequested and sends OnApplicationQuit to the scripts on active objects (once).
        /// Application.Quit() leads here at the end of the frame.</summary>
        public static void Quit()
        {
            QuitRequested = true;
            if (s_quitSent) return;
            s_quitSent = true;
            Broadcast("OnApplicationQuit", null, false);
        }

        internal static void RequestQuit() { QuitRequested = true; }
        internal static bool KeyHeld(KeyCode k) { return s_keysNow.Contains(k); }
        internal static bool ButtonHeld(int b) { return s_buttonsNow.Contains(b); }

        static void Broadcast(string msg, object arg, bool hasArg)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (!mb.m_destroyed && mb.m_awoken && mb.m_gameObject.activeInHierarchy) Send(mb, msg, arg, hasArg);
        }

        static void Pass(string msg)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.m_on && mb.m_started && !mb.m_destroyed) Send(mb, msg);
        }

        static void EndOfFrame()
        {
            float now = Time.s_time;
            for (int i = 0; i < s_destroyQueue.Count;)
            {
                KeyValuePair<Object, float> e = s_destroyQueue[i];
                if (e.Value <= now) { s_destroyQueue.RemoveAt(i); DestroyNow(e.Key); }
                else i++;
            }
            // No scene content is built: a load only destroys the roots not marked to survive,
            // records the level through Application.SetLoadedLevel and sends OnLevelWasLoaded with
            // its index to each script still on.
            if (s_pendingLevel != null)
            {
                string level = s_pendingLevel;
                s_pendingLevel = null;
                foreach (GameObject go in s_objects.ToArray())
                    if (!go.m_destroyed && go.transform.m_parent == null && !go.m_dontDestroyOnLoad) DestroyNow(go);
                int index = Application.SetLoadedLevel(level);
                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                    if (mb.m_on && !mb.m_destroyed) Send(mb, "OnLevelWasLoaded", index, true);
            }
            if (QuitRequested && !s_quitSent) Quit();
            s_objects.RemoveAll(go => go.m_destroyed);
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
        }

        // ---- messages ----

        internal static void Send(MonoBehaviour b, string name) { Send(b, name, null, false); }

        /// <summary>Calls the named instance method (any access, declared anywhere in the class chain); with hasArg a
        /// method taking one argument is preferred, one taking none is accepted. Exceptions are logged.</summary>
        internal static void Send(MonoBehaviour b, string name, object arg, bool hasArg)
        {
            MethodInfo m = FindMethod(b.GetType(), name, hasArg);
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { arg } : null);
                IEnumerator it = r as IEnumerator;
                if (it != null) StartCoroutine(b, it);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); }
            catch (Exception e) { Debug.LogException(e, b); }
        }

        static MethodInfo FindMethod(Type type, string name, bool hasArg)
        {
            Dictionary<string, MethodInfo> cache;
            if (!s_methods.TryGetValue(type, out cache)) s_methods[type] = cache = new Dictionary<string, MethodInfo>();
            string key = hasArg ? name + "/1" : name;
            MethodInfo found;
            if (cache.TryGetValue(key, out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo none = null, one = null;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (n == 0 && none == null) none = m;
                    else if (n == 1 && hasArg && one == null) one = m;
                }
                found = one ?? none;
            }
            cache[key] = found;
            return found;
        }

        /// <summary>Runs Awake (first time the object is active) and OnEnable/OnDisable when the effective state changes.</summary>
        internal static void Refresh(Behaviour beh)
        {
            MonoBehaviour b = beh as MonoBehaviour;
            if (b == null || b.m_destroyed || b.m_dying || ReferenceEquals(b.m_gameObject, null) || b.m_gameObject.m_asset) return;
            if (!b.m_awoken)
            {
                if (!b.m_gameObject.activeInHierarchy) return;
                b.m_awoken = true;
                Send(b, "Awake");
                if (b.m_destroyed || b.m_dying) return;
            }
            bool on = b.m_enabled && b.m_gameObject.activeInHierarchy;
            if (on == b.m_on) return;
            b.m_on = on;
            Send(b, on ? "OnEnable" : "OnDisable");
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            if (go.activeInHierarchy != wasActive) Walk(go);
        }

        static void Walk(GameObject g)
        {
            foreach (Component c in g.m_components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null) continue;
                Refresh(b);
                if (!g.activeInHierarchy) StopCoroutine(b, null);
            }
            foreach (Transform ch in g.transform.m_children.ToArray())
                if (ch.m_gameObject.m_activeSelf) Walk(ch.m_gameObject);
        }

        // ---- components ----

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (typeof(Transform).IsAssignableFrom(type))
                return type == typeof(RectTransform) ? MakeRect(go) : go.transform;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + type.FullName);
                return null;
            }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.GetComponent(rc.m_Type0) == null) AddComponent(go, rc.m_Type0);
            Component c = Create(go, type);
            go.m_components.Add(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && !go.m_asset) { s_behaviours.Add(b); Refresh(b); }
            return c;
        }

        static Component Create(GameObject go, Type type)
        {
            GameObject prev = Component.s_constructingOwner;
            Component.s_constructingOwner = go;
            try
            {
                Component c = (Component)Activator.CreateInstance(type, true);
                c.m_gameObject = go;
                return c;
            }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
            finally { Component.s_constructingOwner = prev; }
        }

        /// <summary>Replaces the object's Transform by a RectTransform (UI components require one).</summary>
        static RectTransform MakeRect(GameObject go)
        {
            Transform old = go.transform;
            RectTransform r = old as RectTransform;
            if (r != null) return r;
            r = (RectTransform)Create(go, typeof(RectTransform));
            r.m_localPosition = old.m_localPosition;
            r.m_localRotation = old.m_localRotation;
            r.m_localScale = old.m_localScale;
            r.m_parent = old.m_parent;
            if (old.m_parent != null) old.m_parent.m_children[old.m_parent.m_children.IndexOf(old)] = r;
            r.m_children.AddRange(old.m_children);
            foreach (Transform ch in r.m_children) ch.m_parent = r;
            go.m_components[0] = r;
            old.m_destroyed = true;
            return r;
        }

        // ---- Instantiate ----

        sealed class RefEq : IEqualityComparer<Object>
        {
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        internal static Object Clone(Object original, Transform parent)
        {
            GameObject srcGo = original as GameObject;
            Component srcC = original as Component;
            if (srcC != null) srcGo = srcC.m_gameObject;
            if (ReferenceEquals(srcGo, null))
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefEq());
            GameObject clone = CloneTree(srcGo, map);
            clone.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                Component from = kv.Key as Component;
                if (from != null) CopyFields(from, (Component)kv.Value, map);
            }
            if (parent != null) clone.transform.SetParent(parent, false);
            if (clone.activeInHierarchy) Walk(clone);
            return srcC != null ? map[srcC] : clone;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name);
            go.m_activeSelf = src.m_activeSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            go.hideFlags = src.hideFlags;
            map[src] = go;
            Transform st = src.transform;
            if (st is RectTransform) MakeRect(go);
            Transform t = go.transform;
            t.m_localPosition = st.m_localPosition;
            t.m_localRotation = st.m_localRotation;
            t.m_localScale = st.m_localScale;
            map[st] = t;
            for (int i = 1; i < src.m_components.Count; i++)
            {
                Component sc = src.m_components[i];
                if (sc.m_destroyed) continue;
                Component c = Create(go, sc.GetType());
                go.m_components.Add(c);
                if (c is MonoBehaviour) s_behaviours.Add((MonoBehaviour)c);
                map[sc] = c;
            }
            foreach (Transform ch in st.m_children)
            {
                if (ch.m_gameObject.m_destroyed) continue;
                GameObject cc = CloneTree(ch.m_gameObject, map);
                cc.transform.m_parent = t;
                t.m_children.Add(cc.transform);
            }
            return go;
        }

        /// <summary>Copies what the engine serializes: every field of the engine's own components, and of the game's
        /// scripts the public or [SerializeField] fields of a serializable type (not [NonSerialized], static or readonly),
        /// shallowly; the other fields keep what the new script's constructor gave them. References into the cloned
        /// hierarchy point to the copies, arrays and lists are copied, UnityEvents keep only their editor-set calls.</summary>
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                && t != typeof(Component) && t != typeof(Transform) && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (engine || Serialized(f)) f.SetValue(dst, Remap(f.GetValue(src), map));
            }
            Behaviour sb = src as Behaviour;
            if (sb != null) ((Behaviour)dst).m_enabled = sb.m_enabled;
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))) return false;
            Type t = f.FieldType;
            if (t.IsArray) t = t.GetArrayRank() == 1 ? t.GetElementType() : typeof(void);
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || typeof(Events.UnityEventBase).IsAssignableFrom(t) || (t.IsValueType && t.Assembly == typeof(Object).Assembly)
                || (t.IsSerializable && !t.IsGenericType && t.Assembly != typeof(object).Assembly);
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (o != null) { Object r; return map.TryGetValue(o, out r) ? r : o; }
            Events.UnityEventBase ev = v as Events.UnityEventBase;
            if (ev != null)
            {
                Events.UnityEventBase copy;
                try { copy = (Events.UnityEventBase)Activator.CreateInstance(v.GetType(), true); } catch (MissingMethodException) { return v; }
                foreach (Events.PersistentCall pc in ev.m_persistent)
                    copy.m_persistent.Add(new Events.PersistentCall((Object)Remap(pc.target, map), pc.method, pc.argument));
                return copy;
            }
            Array a = v as Array;
            if (a != null)
            {
                Array c = (Array)a.Clone();
                if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < a.Length; i++) c.SetValue(Remap(a.GetValue(i), map), i);
                return c;
            }
            Type t = v.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList c = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) c.Add(Remap(e, map));
                return c;
            }
            return v;
        }

        // ---- Destroy ----

        internal static void QueueDestroy(Object obj, float t)
        {
            s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.s_time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_destroyed || obj.m_dying) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.m_dying = true;
                NotifyDestroy(go);
                Transform t = go.transform;
                if (t.m_parent != null) t.m_parent.m_children.Remove(t);
                t.m_parent = null;
                MarkDestroyed(go);
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform) { Debug.LogError("Destroying the Transform component is not permitted; destroy the GameObject instead."); return; }
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null) EndBehaviour(b);
                if (!ReferenceEquals(c.m_gameObject, null)) c.m_gameObject.m_components.Remove(c);
                c.m_destroyed = true;
                return;
            }
            obj.m_destroyed = true;
        }

        static void EndBehaviour(MonoBehaviour b)
        {
            b.m_dying = true;
            if (b.m_on) { b.m_on = false; Send(b, "OnDisable"); }
            StopCoroutine(b, null);
            CancelInvoke(b, null);
            if (b.m_awoken) Send(b, "OnDestroy");
        }

        static void NotifyDestroy(GameObject g)
        {
            foreach (Component c in g.m_components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null && !b.m_destroyed && !b.m_dying) EndBehaviour(b);
            }
            foreach (Transform ch in g.transform.m_children.ToArray()) { ch.m_gameObject.m_dying = true; NotifyDestroy(ch.m_gameObject); }
        }

        static void MarkDestroyed(GameObject g)
        {
            g.m_destroyed = true;
            foreach (Component c in g.m_components) c.m_destroyed = true;
            foreach (Transform ch in g.transform.m_children) MarkDestroyed(ch.m_gameObject);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (ReferenceEquals(b.m_gameObject, null) || !b.m_gameObject.activeInHierarchy || b.m_destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_owner = b, m_routine = routine };
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.m_routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e, c.m_owner); more = false; }
            if (c.m_done) return;
            if (!more) { Finish(c); return; }
            object y = c.m_routine.Current;
            // Any yielded value other than a Coroutine, a WWW or a WaitForSeconds only waits for
            // the next frame's coroutine pass, even where Unity would resume at another point,
            // such as at the end of the frame or after the fixed update.
            c.m_resumeFrame = Time.s_frameCount + 1;
            c.m_resumeTime = 0f;
            c.m_waitCoroutine = y as Coroutine;
            c.m_waitWWW = y as WWW;
            WaitForSeconds ws = y as WaitForSeconds;
            if (ws != null) c.m_resumeTime = Time.s_time + ws.m_Seconds;
        }

        static void Finish(Coroutine c)
        {
            c.m_done = true;
            foreach (Coroutine w in s_coroutines.ToArray())
                if (!w.m_done && ReferenceEquals(w.m_waitCoroutine, c) && s_inFrame) Step(w);
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_done) continue;
                if (c.m_owner.m_destroyed || !c.m_owner.m_gameObject.activeInHierarchy) { c.m_done = true; continue; }
                if (Time.s_frameCount < c.m_resumeFrame || Time.s_time < c.m_resumeTime) continue;
                if (c.m_waitCoroutine != null && !c.m_waitCoroutine.m_done) continue;
                if (c.m_waitWWW != null && !c.m_waitWWW.isDone) continue;
                Step(c);
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        /// <summary>which: null = all of b's coroutines, an IEnumerator = the one running it, a Coroutine = that one.</summary>
        internal static void StopCoroutine(MonoBehaviour b, object which)
        {
            foreach (Coroutine c in s_coroutines)
                if (ReferenceEquals(c.m_owner, b) && (which == null || ReferenceEquals(which, c) || ReferenceEquals(which, c.m_routine)))
                    c.m_done = true;
        }

        // ---- invokes ----

        internal static void AddInvoke(MonoBehaviour b, string name, float time, float rate)
        {
            MethodInfo m = FindMethod(b.GetType(), name, false);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + name + " couldn't be called.");
                return;
            }
            s_invokes.Add(new InvokeEntry { target = b, name = name, method = m, time = Time.s_time + time, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour b, string name)
        {
            foreach (InvokeEntry e in s_invokes)
                if (ReferenceEquals(e.target, b) && (name == null || e.name == name)) e.cancelled = true;
        }

        static void RunInvokes()
        {
            float now = Time.s_time;
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (e.cancelled) continue;
                if (e.target.m_destroyed) { e.cancelled = true; continue; }
                if (e.time > now) continue;
                if (e.rate > 0f) e.time += e.rate; else e.cancelled = true;
                try { e.method.Invoke(e.target, null); }
                catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex, e.target); }
            }
            s_invokes.RemoveAll(e => e.cancelled);
        }
    }
}
