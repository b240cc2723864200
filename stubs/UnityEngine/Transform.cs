// Part of the engine stand-in: Transform and RectTransform (hierarchy, local/world values; no layout).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;

        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public void SetParent(Transform parent) { SetParent(parent, true); }

        /// <summary>Moves this transform under parent (null = scene root), as the last child. With worldPositionStays
        /// the world position, rotation and scale are kept, otherwise the local values.</summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, m_parent)) return;
            for (Transform t = parent; t != null; t = t.m_parent)
                if (ReferenceEquals(t, this)) { Debug.LogError("Cannot make a transform a child of itself or of its children."); return; }
            bool was = m_gameObject.activeInHierarchy;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = parent;
            if (parent != null) parent.m_children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parent != null ? parent.lossyScale : Vector3.one;
                m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            Engine.ActivationChanged(m_gameObject, was);
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_children.Count) throw new UnityException("Transform child out of bounds");
            return m_children[index];
        }

        /// <summary>The descendant at a relative path ("Panel/Text"), inactive ones included; null when absent.</summary>
        public Transform Find(string name) { return FindPath(name, false); }
        public Transform FindChild(string name) { return FindPath(name, false); }
        internal Transform FindActive(string path) { return FindPath(path, true); }

        Transform FindPath(string path, bool activeOnly)
        {
            if (path == null) return null;
            string[] parts = path.Split('/');
            return FindParts(parts, 0, activeOnly);
        }
        Transform FindParts(string[] parts, int i, bool activeOnly)
        {
            if (i == parts.Length) return (!activeOnly || m_gameObject.activeInHierarchy) ? this : null;
            if (parts[i].Length == 0) return FindParts(parts, i + 1, activeOnly);
            foreach (Transform c in m_children)
            {
                if (c.m_gameObject.m_destroyed || c.m_gameObject.name != parts[i]) continue;
                Transform r = c.FindParts(parts, i + 1, activeOnly);
                if (r != null) return r;
            }
            return null;
        }

        public int GetSiblingIndex()
        {
            if (m_parent != null) return m_parent.m_children.IndexOf(this);
            int i = 0;
            foreach (GameObject go in Engine.s_objects)
            {
                if (ReferenceEquals(go, m_gameObject)) return i;
                if (go.transform.m_parent == null) i++;
            }
            return 0;
        }
        public void SetSiblingIndex(int index)
        {
            // A root transform keeps its place in this stub; Unity reorders root objects among the
            // scene's roots.
            if (m_parent == null) return;
            List<Transform> l = m_parent.m_children;
            l.Remove(this);
            l.Insert(Math.Max(0, Math.Min(index, l.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

        public Vector3 position
        {
            get { return m_parent != null ? m_parent.TransformPoint(m_localPosition) : m_localPosition; }
            set { m_localPosition = m_parent != null ? m_parent.InverseTransformPoint(value) : value; }
        }
        public Quaternion rotation
        {
            get { return m_parent != null ? m_parent.rotation * m_localRotation : m_localRotation; }
            set { m_localRotation = m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value : value; }
        }
        public Vector3 lossyScale
        {
            get { Vector3 s = m_localScale; return m_parent != null ? Vector3.Scale(m_parent.lossyScale, s) : s; }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, p);
            return m_parent != null ? m_parent.TransformPoint(v) : v;
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = m_parent != null ? m_parent.InverseTransformPoint(p) : p;
            v = Quaternion.Inverse(m_localRotation) * (v - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }
    }

    /// <summary>Holds pivot and size; rect follows from them.</summary>
    public sealed class RectTransform : Transform
    {
        Vector2 m_pivot = new Vector2(0.5f, 0.5f);
        Vector2 m_sizeDelta = new Vector2(100f, 100f);

        public Vector2 pivot { get { return m_pivot; } set { m_pivot = value; } }
        public Vector2 sizeDelta { get { return m_sizeDelta; } set { m_sizeDelta = value; } }

        /// <summary>
        /// Here the rect comes from pivot and sizeDelta alone. In Unity, sizeDelta is the size only
        /// when the anchors meet, and the anchors and the parent's rect also count.
        /// </summary>
        public Rect rect { get { return new Rect(-m_pivot.x * m_sizeDelta.x, -m_pivot.y * m_sizeDelta.y, m_sizeDelta.x, m_sizeDelta.y); } }
        /// <summary>Corners in local space: bottom-left, top-left, top-right, bottom-right.</summary>
        public void GetLocalCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin, 0);
            corners[1] = new Vector3(r.xMin, r.yMax, 0);
            corners[2] = new Vector3(r.xMax, r.yMax, 0);
            corners[3] = new Vector3(r.xMax, r.yMin, 0);
        }
        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
        }
    }
}
