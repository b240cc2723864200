// Part of the engine stand-in: Camera, Physics (no hits), renderers, colliders, text/audio components, Animator, TouchScreenKeyboard.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    /// <summary>An unrotated orthographic camera over a Screen.width x Screen.height screen.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; } = true;
        public float nearClipPlane { get; set; } = 0.3f;
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        /// <summary>The first enabled camera tagged "MainCamera" on an active object, else null.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float hh = Screen.height / 2f, hw = Screen.width / 2f;
            // This is always the unrotated orthographic mapping: the camera's rotation and the
            // orthographic flag are ignored, where Unity projects in perspective when orthographic
            // is false.
            return new Vector3((p.x - c.x) / (orthographicSize * aspect) * hw + hw, (p.y - c.y) / orthographicSize * hh + hh, p.z - c.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Vector3 c = transform.position;
            float hh = Screen.height / 2f, hw = Screen.width / 2f;
            return new Vector3((s.x - hw) / hw * orthographicSize * aspect + c.x, (s.y - hh) / hh * orthographicSize + c.y, s.z + c.z);
        }
        public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), Vector3.forward); }
        /// <summary>Nothing renders.</summary>
        public void Render() { }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
    }

    /// <summary>Nothing is simulated: rays hit nothing.</summary>
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = new RaycastHit(); return false; }
    }

    public static class Physics2D
    {
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray) { return new RaycastHit2D[0]; }
    }

    public class Collider : Component { }
    public class Collider2D : Behaviour { }
    public class PolygonCollider2D : Collider2D { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        /// <summary>World bounds; a zero-size box at the position unless the renderer knows its size.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class MeshRenderer : Renderer { }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        /// <summary>The sprite's bounds, scaled and placed by the transform.</summary>
        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                Bounds b = sprite.bounds;
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.TransformPoint(b.center), new Vector3(Math.Abs(b.size.x * s.x), Math.Abs(b.size.y * s.y), Math.Abs(b.size.z * s.z)));
            }
        }
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public sealed class GUIText : Behaviour
    {
        public string text { get; set; } = "";
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying turns true for any clip and never goes back to false, since nothing plays; in
        /// Unity it clears when the clip ends or is stopped.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
    }

    public struct AnimatorStateInfo
    {
        internal int m_fullPath;
        /// <summary>The state hash Play was given.</summary>
        public int nameHash { get { return m_fullPath; } }
    }

    /// <summary>No controller runs: the current state is what Play set; SetTrigger records the trigger.</summary>
    public sealed class Animator : Behaviour
    {
        AnimatorStateInfo m_state;
        readonly HashSet<string> m_triggers = new HashSet<string>();

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_state = new AnimatorStateInfo { m_fullPath = stateNameHash };
        }
        public void SetTrigger(string name) { m_triggers.Add(name); }
        /// <summary>
        /// layerIndex is ignored: every layer reports the state given to the last Play, whose own
        /// layer and normalizedTime arguments are dropped as well.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return m_state; }
    }

    public enum TouchScreenKeyboardType { Default }

    /// <summary>No device keyboard: an opened keyboard keeps its text and is never done or cancelled.</summary>
    public sealed class TouchScreenKeyboard
    {
        TouchScreenKeyboard(string text) { this.text = text; active = true; }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) { return new TouchScreenKeyboard(text); }
        public string text { get; set; }
        public bool active { get; set; }
        public bool done { get { return false; } }
        public bool wasCanceled { get { return false; } }
    }
}
