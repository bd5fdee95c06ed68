// Stand-in for the Unity engine: Transform (hierarchy, finding children by name or path, positions and rotations as plain
// values; world position = parent's world position + local position, scale and parent rotation ignored for positions).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        /// <summary>
        /// Hook for scene content: called when Find/FindChild finds no child of that name (one path step at a
        /// time); a non-null result is used as the found child. Null (the default) gives Unity's answer.
        /// </summary>
        public static Func<Transform, string, Transform> MissingChildHandler;

        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition = Vector3.zero;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        // ---- hierarchy --------------------------------------------------------------------------------
        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (m_Destroyed) return;
            if (ReferenceEquals(newParent, null) == false && newParent.m_Destroyed) newParent = null;
            for (Transform t = newParent; t != null; t = t.m_Parent)
                if (t == this) { Debug.LogError("SetParent: a transform cannot be its own ancestor."); return; }
            Vector3 world = position;
            Quaternion worldRot = rotation;
            bool before = m_GameObject.activeInHierarchy;
            SetParentSilently(newParent);
            if (worldPositionStays)
            {
                position = world;
                rotation = worldRot;
            }
            bool after = m_GameObject.activeInHierarchy;
            if (before != after) m_GameObject.PropagateActivation(after);
        }

        internal void SetParentSilently(Transform newParent)
        {
            if (m_Parent != null) RefList.Remove(m_Parent.m_Children, this);
            m_Parent = newParent;
            if (newParent != null) newParent.m_Children.Add(this);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        public int childCount { get { return m_Children.Count; } }

        public int GetChildCount() { return m_Children.Count; }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_Children.Count) throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(m_Children).GetEnumerator();
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.m_Parent)
                if (t == p) return true;
            return false;
        }

        public void DetachChildren()
        {
            foreach (Transform c in m_Children.ToArray()) c.SetParent(null, true);
        }

        /// <summary>
        /// A transform without a parent always reports sibling index 0 in this stub, and
        /// SetSiblingIndex does nothing for it. In Unity, root transforms are ordered among the
        /// scene's roots, and both calls work on that order.
        /// </summary>
        public int GetSiblingIndex() { return m_Parent == null ? 0 : RefList.IndexOf(m_Parent.m_Children, this); }

        public void SetSiblingIndex(int index)
        {
            if (m_Parent == null) return;
            List<Transform> l = m_Parent.m_Children;
            RefList.Remove(l, this);
            l.Insert(Math.Max(0, Math.Min(index, l.Count)), this);
        }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        /// <summary>A direct child by name, or a descendant by path "a/b/c"; inactive children are found too.</summary>
        public Transform Find(string name)
        {
            return FindPath(name, true);
        }

        public Transform FindChild(string name)
        {
            return FindPath(name, true);
        }

        internal Transform FindPath(string path, bool useHandler)
        {
            if (path == null) return null;
            Transform cur = this;
            foreach (string step in path.Split('/'))
            {
                if (step.Length == 0) continue;
                Transform next = null;
                if (step == "..") next = cur.m_Parent;
                else
                {
                    foreach (Transform c in cur.m_Children)
                        if (!c.m_Destroyed && c.m_GameObject.name == step) { next = c; break; }
                    if (next == null && useHandler && MissingChildHandler != null) next = MissingChildHandler(cur, step);
                }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        // ---- placement --------------------------------------------------------------------------------
        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.position + m_LocalPosition; }
            set { m_LocalPosition = m_Parent == null ? value : value - m_Parent.position; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = m_LocalScale;
                for (Transform t = m_Parent; t != null; t = t.m_Parent) s = Vector3.Scale(s, t.m_LocalScale);
                return s;
            }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        /// <summary>
        /// TransformPoint and InverseTransformPoint only add or subtract the world position in this
        /// stub. Unity also applies the transform's rotation and scale, so a rotated or scaled
        /// transform gives different points here.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) { return position + p; }
        public Vector3 InverseTransformPoint(Vector3 p) { return p - position; }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.World) position = position + translation;
            else position = position + rotation * translation;
        }

        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) m_LocalRotation = m_LocalRotation * q;
            else rotation = q * rotation;
        }

        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self) m_LocalRotation = m_LocalRotation * q;
            else rotation = q * rotation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        /// <summary>The old form: a rotation about an axis through the object's own position (angle in radians).</summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
        }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }
}
