// Stand-in for the Unity engine (not in the repository): the object hierarchy with local and
// world positions, rotations and scales, and the rectangles of UI objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each object's parent, its children and its local position, rotation and scale, and
    /// works out world values by walking up the parents. A RectTransform overrides the local
    /// position so that it is measured from its anchors in the parent's rectangle. Reparenting also
    /// adds the object to, or removes it from, the player loop's list of roots.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform m_parent;
        readonly List<Transform> m_children = new List<Transform>();
        Vector3 m_localPosition;
        Quaternion m_localRotation = Quaternion.identity;
        Vector3 m_localScale = Vector3.one;

        internal Transform()
        {
        }

        internal virtual void CopyValuesFrom(Transform source)
        {
            LocalPositionValue = source.LocalPositionValue;
            m_localRotation = source.m_localRotation;
            m_localScale = source.m_localScale;
        }

        // Puts another transform (a RectTransform that replaces this one) in this one's place.
        internal void ReplaceWith(Transform other)
        {
            other.m_parent = m_parent;
            if (m_parent != null) m_parent.m_children[m_parent.m_children.IndexOf(this)] = other;
            foreach (Transform child in m_children)
            {
                child.m_parent = other;
                other.m_children.Add(child);
            }
            m_children.Clear();
            m_parent = null;
        }

        internal Transform[] Children()
        {
            return m_children.ToArray();
        }

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_parent != null) t = t.m_parent;
                return t;
            }
        }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return Children().GetEnumerator();
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_parent) return;
            for (Transform p = parent; p != null; p = p.m_parent)
                if (p == this) throw new InvalidOperationException("A transform cannot be its own ancestor.");
            Vector3 position = this.position, scale = lossyScale;
            Quaternion rotation = this.rotation;

            if (m_parent != null) m_parent.m_children.Remove(this);
            else PlayerLoop.RemoveRoot(gameObject);
            m_parent = parent;
            if (parent != null) parent.m_children.Add(this);
            else if (!gameObject.m_destroyed && !gameObject.m_isAsset) PlayerLoop.AddRoot(gameObject);

            if (worldPositionStays)
            {
                this.position = position;
                this.rotation = rotation;
                Vector3 ps = parent != null ? parent.lossyScale : Vector3.one;
                m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (!gameObject.m_destroyed) gameObject.WakeComponents();
        }

        static float Div(float a, float b)
        {
            return b == 0f ? a : a / b;
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            // A root transform is left in place here, and SetSiblingIndex also returns early for a
            // root. Unity, by contrast, reorders root objects within their scene.
            if (m_parent != null) SetSiblingIndex(m_parent.m_children.Count - 1);
        }

        void SetSiblingIndex(int index)
        {
            if (m_parent == null) return;
            m_parent.m_children.Remove(this);
            m_parent.m_children.Insert(Mathf.Clamp(index, 0, m_parent.m_children.Count), this);
        }

        /// <summary>A descendant by a path of child names separated by '/'.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform child in t.m_children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                // When no child has that name, this stub asks the PlayerLoop.missingChild hook for
                // one. Unity simply returns null.
                if (next == null && PlayerLoop.missingChild != null) next = PlayerLoop.missingChild(t, part);
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        // A RectTransform keeps its position relative to its anchors instead.
        internal virtual Vector3 LocalPositionValue
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Vector3 localPosition
        {
            get { return LocalPositionValue; }
            set { LocalPositionValue = value; }
        }

        public Quaternion localRotation
        {
            get { return m_localRotation; }
            set { m_localRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_localRotation.eulerAngles; }
            set { m_localRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return m_parent != null ? m_parent.TransformPoint(LocalPositionValue) : LocalPositionValue; }
            set { LocalPositionValue = m_parent != null ? m_parent.InverseTransformPoint(value) : value; }
        }

        public Quaternion rotation
        {
            get { return m_parent != null ? m_parent.rotation * m_localRotation : m_localRotation; }
            set { m_localRotation = m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value : value; }
        }

        /// <summary>
        /// This property is internal in this stub. In Unity, lossyScale is public and read-only.
        /// </summary>
        internal Vector3 lossyScale
        {
            get { return m_parent != null ? Vector3.Scale(m_parent.lossyScale, m_localScale) : m_localScale; }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            for (Transform t = this; t != null; t = t.m_parent)
                p = t.LocalPositionValue + t.m_localRotation * Vector3.Scale(t.m_localScale, p);
            return p;
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return TransformPoint(new Vector3(x, y, z));
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_parent != null) p = m_parent.InverseTransformPoint(p);
            p = Quaternion.Inverse(m_localRotation) * (p - LocalPositionValue);
            return new Vector3(Div(p.x, m_localScale.x), Div(p.y, m_localScale.y), Div(p.z, m_localScale.z));
        }
    }

    /// <summary>
    /// A UI rectangle: its anchors in the parent's rectangle, the offset of its pivot from them
    /// (anchoredPosition) and its size beyond the anchors (sizeDelta).
    /// </summary>
    public sealed class RectTransform : Transform
    {
        Vector2 m_anchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_anchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_sizeDelta = new Vector2(100f, 100f);
        Vector2 m_pivot = new Vector2(0.5f, 0.5f);
        Vector2 m_anchoredPosition;
        float m_z;

        internal RectTransform()
        {
        }

        internal override void CopyValuesFrom(Transform source)
        {
            base.CopyValuesFrom(source);
            if (source is RectTransform r)
            {
                m_anchorMin = r.m_anchorMin;
                m_anchorMax = r.m_anchorMax;
                m_sizeDelta = r.m_sizeDelta;
                m_pivot = r.m_pivot;
                m_anchoredPosition = r.m_anchoredPosition;
                m_z = r.m_z;
            }
        }

        internal override Vector3 LocalPositionValue
        {
            get
            {
                Vector2 p = m_anchoredPosition + AnchorReference;
                return new Vector3(p.x, p.y, m_z);
            }
            set
            {
                m_anchoredPosition = (Vector2)value - AnchorReference;
                m_z = value.z;
            }
        }

        Rect ParentRect { get { return parent is RectTransform p ? p.rect : new Rect(0f, 0f, 0f, 0f); } }

        // The point in the parent's space that anchoredPosition is measured from.
        Vector2 AnchorReference
        {
            get
            {
                Rect r = ParentRect;
                return new Vector2(r.x + r.width * Mathf.Lerp(m_anchorMin.x, m_anchorMax.x, m_pivot.x),
                    r.y + r.height * Mathf.Lerp(m_anchorMin.y, m_anchorMax.y, m_pivot.y));
            }
        }

        public Vector2 anchoredPosition
        {
            get { return m_anchoredPosition; }
            set { m_anchoredPosition = value; }
        }

        public Vector2 sizeDelta
        {
            get { return m_sizeDelta; }
            set { m_sizeDelta = value; }
        }

        public Vector2 anchorMin
        {
            get { return m_anchorMin; }
            set { m_anchorMin = value; }
        }

        public Vector2 anchorMax
        {
            get { return m_anchorMax; }
            set { m_anchorMax = value; }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_sizeDelta, m_pivot); }
            set
            {
                Vector2 d = value - offsetMin;
                Vector2 p = anchoredPosition;
                m_sizeDelta -= d;
                anchoredPosition = p + Vector2.Scale(d, Vector2.one - m_pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_sizeDelta, Vector2.one - m_pivot); }
            set
            {
                Vector2 d = value - offsetMax;
                Vector2 p = anchoredPosition;
                m_sizeDelta += d;
                anchoredPosition = p + Vector2.Scale(d, m_pivot);
            }
        }

        /// <summary>The rectangle in local space, around the pivot.</summary>
        public Rect rect
        {
            get
            {
                Rect r = ParentRect;
                var size = new Vector2(m_sizeDelta.x + r.width * (m_anchorMax.x - m_anchorMin.x), m_sizeDelta.y + r.height * (m_anchorMax.y - m_anchorMin.y));
                return new Rect(-size.x * m_pivot.x, -size.y * m_pivot.y, size.x, size.y);
            }
        }
    }
}
