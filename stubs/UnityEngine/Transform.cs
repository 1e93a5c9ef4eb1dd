// Stand-in for the Unity engine: Transform (hierarchy, child lookup, position, rotation, scale).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform()
        {
        }

        // Setting the parent keeps the world position, rotation and scale, as Unity's setter does.
        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if ((object)parent == (object)m_Parent) return;
            for (Transform t = parent; (object)t != null; t = t.m_Parent)
                if ((object)t == (object)this) return;
            Vector3 position = this.position;
            Quaternion rotation = this.rotation;
            Vector3 scale = lossyScale;
            if ((object)m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = parent;
            if ((object)parent != null) parent.m_Children.Add(this);
            if (worldPositionStays)
            {
                this.position = position;
                this.rotation = rotation;
                if ((object)parent != null)
                {
                    Vector3 ps = parent.lossyScale;
                    m_LocalScale = new Vector3(ps.x != 0 ? scale.x / ps.x : scale.x, ps.y != 0 ? scale.y / ps.y : scale.y, ps.z != 0 ? scale.z / ps.z : scale.z);
                }
                else
                {
                    m_LocalScale = scale;
                }
            }
            if (m_GameObject.activeInHierarchy) Engine.AwakeTree(m_GameObject);
        }

        // A direct child by name ('/' separates a path). On a placeholder a missing child is made as another placeholder.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.m_Children)
                {
                    if (child.m_GameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if ((object)next == null)
                {
                    if (!t.m_GameObject.m_Placeholder) return null;
                    next = Engine.NewPlaceholder(part, t.m_GameObject).transform;
                }
                t = next;
            }
            return t;
        }

        public Transform FindChild(string n)
        {
            return Find(n);
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws the list's ArgumentOutOfRangeException here. Unity
            // throws a UnityException saying the child is out of bounds.
            return m_Children[index];
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        internal Vector3 lossyScale
        {
            get { return (object)m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 position
        {
            get { return (object)m_Parent == null ? m_LocalPosition : m_Parent.position + m_Parent.rotation * Vector3.Scale(m_Parent.lossyScale, m_LocalPosition); }
            set
            {
                if ((object)m_Parent == null)
                {
                    m_LocalPosition = value;
                    return;
                }
                Vector3 v = Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position);
                Vector3 s = m_Parent.lossyScale;
                m_LocalPosition = new Vector3(s.x != 0 ? v.x / s.x : v.x, s.y != 0 ? v.y / s.y : v.y, s.z != 0 ? v.z / s.z : v.z);
            }
        }

        public Quaternion rotation
        {
            get { return (object)m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = (object)m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }
    }
}
