// Part of the engine stand-in: Resources and the asset types (TextAsset read from files; art is blank placeholders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_bytes;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }
        /// <summary>UTF-8 (a byte-order mark is dropped).</summary>
        public string text
        {
            get
            {
                // Unlike Unity, which decodes the whole image into the texture, LoadImage reads
                // only the size fields here. For a PNG that is the header's width and height at
                // bytes 16 and 20, and for a JPEG it is the height and width of the first
                // start-of-frame segment.
                using (StreamReader r = new StreamReader(new MemoryStream(m_bytes), Encoding.UTF8, true)) return r.ReadToEnd();
            }
        }
        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        internal int m_width, m_height;
        public int width { get { return m_width; } set { m_width = value; } }
        public int height { get { return m_height; } set { m_height = value; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { m_width = width; m_height = height; }

        /// <summary>Reads the size of PNG or JPEG data (no pixels are kept); false if the data is neither.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null) return false;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                m_width = BE(data, 16, 4); m_height = BE(data, 20, 4);
                return true;
            }
            if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length && data[i] == 0xFF)
                {
                    byte marker = data[i + 1];
                    int len = BE(data, i + 2, 2);
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        m_height = BE(data, i + 5, 2); m_width = BE(data, i + 7, 2);
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
        /// <summary>No pixels are kept: reading the screen and applying are no-ops.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        static int BE(byte[] d, int at, int n) { int v = 0; for (int i = 0; i < n; i++) v = (v << 8) | d[at + i]; return v; }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>Pivot in pixels from the rect's bottom-left.</summary>
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public Bounds bounds
        {
            get
            {
                Vector3 size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                Vector3 center = new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }
        /// <summary>pivot is normalised (0..1) as in the engine.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite
            {
                texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit,
                pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height)
            };
        }
    }

    public sealed class AudioClip : Object { }
    public class Font : Object { }
    public sealed class AssetBundle : Object { }

    /// <summary>Load(path): a TextAsset from Engine.ResourcesPath/path.&lt;any text extension&gt; (path without extension,
    /// matched case-insensitively); a GameObject built from path.prefab (see Prefab), null where there is none;
    /// Sprite, Texture2D, AudioClip, Font: a blank placeholder named by the path, always; anything else: null.
    /// The same asset object is returned each time.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
        static readonly string[] s_textExt = { ".txt", ".xml", ".bytes", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        static readonly string[] s_prefabExt = { ".prefab" };

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type)
        {
            if (path == null) return null;
            string key = type.FullName + "|" + path;
            Object o;
            lock (s_cache)
            {
                if (s_cache.TryGetValue(key, out o)) return o;
                if (typeof(TextAsset) == type || type == typeof(Object))
                {
                    string file = FindFile(path, s_textExt);
                    if (file != null) o = new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
                }
                if (o == null && (type == typeof(GameObject) || type == typeof(Object)))
                {
                    string file = FindFile(path, s_prefabExt);
                    if (file != null) o = Prefab.Load(file);
                }
                else if (o == null) o = Placeholder(type, path);
                if (o != null) s_cache[key] = o;
                return o;
            }
        }

        /// <summary>
        /// Any path gives a blank placeholder for Sprite, Texture2D, Texture, AudioClip or Font and
        /// null for every other type, where Unity looks the built-in resource up by name.
        /// </summary>
        public static Object GetBuiltinResource(Type type, string path) { return Placeholder(type, path); }

        static Object Placeholder(Type type, string path)
        {
            Object o = null;
            if (type == typeof(Sprite))
            {
                // Placeholder sprites are 100 by 100 pixels with a centred pivot at 100 pixels per
                // unit, so their bounds are a one-unit square centred on the transform.
                Texture2D tex = new Texture2D(100, 100) { name = path };
                o = Sprite.Create(tex, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
            }
            else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(100, 100);
            else if (type == typeof(AudioClip)) o = new AudioClip();
            else if (type == typeof(Font)) o = new Font();
            if (o != null) o.name = path;
            return o;
        }

        internal static void ClearCache() { lock (s_cache) s_cache.Clear(); }

        static string FindFile(string path, string[] extensions)
        {
            string dir = Engine.ResourcesPath;
            string[] parts = path.Replace('\\', '/').Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (parts[i].Length == 0) continue;
                if (!Directory.Exists(dir)) return null;
                string next = null;
                foreach (string d in Directory.GetDirectories(dir))
                    if (string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) { next = d; break; }
                if (next == null) return null;
                dir = next;
            }
            if (!Directory.Exists(dir)) return null;
            string last = parts[parts.Length - 1];
            string[] files = Directory.GetFiles(dir);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string ext in extensions)
                foreach (string f in files)
                    if (string.Equals(Path.GetFileName(f), last + ext, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }
    }
}
