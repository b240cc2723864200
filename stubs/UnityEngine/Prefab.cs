// Part of the engine stand-in: the prefab loader. Resources.Load<GameObject>(path) builds the asset from
// Resources/<path>.prefab, a plain line-based form of what the editor would have saved for a screen:
//
//   MailMessageView: Canvas, MailMessageView, PreView
//     Panel_Top/Button_Next: Button(onClick=MailMessageView.OnNextBtnClick)
//     Panel/Mask/List/Panel_Position: GameObject(active=false), SimpleVList(renderPrefab=@ui/mail/MailPositionRender)
//
// - The first line is the root, named by it; each later line is an object, a child of the nearest line above it
//   with less indent. A name with '/' is a path: the objects along it that don't exist yet are made.
// - After ':' the components by class name, comma-separated, each with the fields or properties the editor set in
//   parentheses, name=value, comma-separated. GameObject(active=false) sets the object's own.
// - A value is read by the member's type: a GameObject, Transform or component is the object at a path from the
//   root, or @path, another prefab file (a list's row template); another asset (Sprite,
//   AudioClip, ...) is loaded by its path; an array takes values split by '|'; a Color is "r g b a" (0..1);
//   numbers, bools and strings as written.
// - A UnityEvent (a Button's onClick) takes editor-set calls, Class.Method or Class.Method(argument), on the first
//   component of that class in the prefab; several are split by '|'.
// - A line starting with '#' is a comment; blank lines are skipped.
// The asset is kept out of the live objects (no messages, not found by Find); Instantiate copies it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    internal static class Prefab
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        class Assignment
        {
            public Component component; public string member, value; public int line;
        }

        internal static GameObject Load(string file)
        {
            GameObject root = null;
            List<KeyValuePair<int, GameObject>> parents = new List<KeyValuePair<int, GameObject>>();
            List<Assignment> assignments = new List<Assignment>();
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].TrimEnd();
                string body = line.TrimStart();
                if (body.Length == 0 || body[0] == '#') continue;
                int indent = line.Length - body.Length;
                int colon = body.IndexOf(':');
                string name = (colon < 0 ? body : body.Substring(0, colon)).Trim();
                GameObject go;
                if (root == null) go = root = new GameObject(name, false);
                else
                {
                    while (parents.Count > 0 && parents[parents.Count - 1].Key >= indent) parents.RemoveAt(parents.Count - 1);
                    if (parents.Count == 0) throw Error(file, n, "a second root");
                    go = Child(parents[parents.Count - 1].Value.transform, name);
                }
                // The object, not its Transform: a RectTransform among its components replaces that.
                parents.Add(new KeyValuePair<int, GameObject>(indent, go));
                if (colon < 0) continue;
                foreach (string item in Split(body.Substring(colon + 1), ','))
                {
                    int open = item.IndexOf('(');
                    string cls = (open < 0 ? item : item.Substring(0, open)).Trim();
                    string args = open < 0 ? "" : item.Substring(open + 1, item.LastIndexOf(')') - open - 1);
                    Component c = null;
                    if (cls != "GameObject")
                    {
                        Type type = FindType(cls);
                        if (type == null) throw Error(file, n, "no component class " + cls);
                        c = go.GetComponent(type) ?? go.AddComponent(type);
                    }
                    foreach (string arg in Split(args, ','))
                    {
                        int eq = arg.IndexOf('=');
                        if (eq < 0) throw Error(file, n, "no '=' in " + arg);
                        string member = arg.Substring(0, eq).Trim(), value = arg.Substring(eq + 1).Trim();
                        if (c != null) assignments.Add(new Assignment { component = c, member = member, value = value, line = n });
                        else if (member == "active") go.m_activeSelf = bool.Parse(value);
                        else throw Error(file, n, "GameObject has no " + member);
                    }
                }
            }
            if (root == null) throw Error(file, 0, "empty");
            foreach (Assignment a in assignments)
            {
                try { Assign(a.component, a.member, a.value, root); }
                catch (Exception e) when (!(e is FormatException && e.Message.StartsWith(file))) { throw Error(file, a.line, e.Message); }
            }
            return root;
        }

        static Exception Error(string file, int line, string message)
        {
            return new FormatException(file + ":" + (line + 1) + ": " + message);
        }

        /// <summary>The child at the path, made (with the missing objects along it) when absent.</summary>
        static GameObject Child(Transform parent, string path)
        {
            foreach (string part in path.Split('/'))
            {
                Transform t = parent.Find(part);
                if (t == null)
                {
                    t = new GameObject(part, false).transform;
                    t.m_parent = parent;
                    parent.m_children.Add(t);
                }
                parent = t;
            }
            return parent.gameObject;
        }

        /// <summary>Splits at the separator outside parentheses; empty parts are dropped.</summary>
        static List<string> Split(string s, char sep)
        {
            List<string> res = new List<string>();
            int depth = 0, from = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                char ch = i < s.Length ? s[i] : sep;
                if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (depth == 0 && ch == sep)
                {
                    string part = s.Substring(from, i - from).Trim();
                    if (part.Length > 0) res.Add(part);
                    from = i + 1;
                }
            }
            return res;
        }

        /// <summary>A component class by name.</summary>
        static Type FindType(string name)
        {
            lock (s_types)
            {
                Type found;
                if (s_types.TryGetValue(name, out found)) return found;
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                        if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) found = t;
                }
                s_types[name] = found;
                return found;
            }
        }

        static void Assign(Component c, string member, string value, GameObject root)
        {
            FieldInfo field = null;
            for (Type t = c.GetType(); field == null && t != null; t = t.BaseType) field = t.GetField(member, Members);
            PropertyInfo prop = field != null ? null : c.GetType().GetProperty(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field == null && prop == null) throw new MissingMemberException(c.GetType().Name + " has no " + member);
            Type type = field != null ? field.FieldType : prop.PropertyType;
            if (typeof(Events.UnityEventBase).IsAssignableFrom(type))
            {
                Events.UnityEventBase ev = (Events.UnityEventBase)(field != null ? field.GetValue(c) : prop.GetValue(c, null));
                foreach (string call in Split(value, '|')) ev.AddPersistent(Call(call, root));
            }
            else if (field != null) field.SetValue(c, Value(value, type, root));
            else prop.SetValue(c, Value(value, type, root), null);
        }

        static Events.PersistentCall Call(string call, GameObject root)
        {
            int open = call.IndexOf('('), dot = call.LastIndexOf('.', open < 0 ? call.Length - 1 : open);
            if (dot < 0) throw new FormatException("a call is Class.Method: " + call);
            string cls = call.Substring(0, dot), method = (open < 0 ? call.Substring(dot + 1) : call.Substring(dot + 1, open - dot - 1)).Trim();
            Type type = FindType(cls);
            Component target = type == null ? null : root.GetComponentInChildren(type, true);
            if (target == null) throw new MissingMemberException("no " + cls + " in the prefab for " + call);
            string argument = open < 0 ? null : call.Substring(open + 1, call.LastIndexOf(')') - open - 1).Trim();
            return new Events.PersistentCall(target, method, argument);
        }

        static object Value(string value, Type type, GameObject root)
        {
            if (type.IsArray)
            {
                List<string> parts = Split(value, '|');
                Array list = Array.CreateInstance(type.GetElementType(), parts.Count);
                for (int i = 0; i < parts.Count; i++) list.SetValue(Value(parts[i], type.GetElementType(), root), i);
                return list;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                bool scene = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
                GameObject go;
                if (value[0] == '@')
                {
                    go = Resources.Load<GameObject>(value.Substring(1));
                    if (go == null) throw new FileNotFoundException("no prefab " + value.Substring(1));
                }
                else if (scene)
                {
                    Transform t = root.transform.Find(value);
                    if (t == null) throw new MissingMemberException("no child " + value);
                    go = t.gameObject;
                }
                else return Resources.Load(value, type);
                if (type == typeof(GameObject)) return go;
                Component c = go.GetComponent(type);
                if (c == null) throw new MissingMemberException("no " + type.Name + " on " + value);
                return c;
            }
            if (type == typeof(Color))
            {
                float[] c = Array.ConvertAll(value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), v => float.Parse(v, CultureInfo.InvariantCulture));
                return new Color(c[0], c[1], c[2], c[3]);
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
