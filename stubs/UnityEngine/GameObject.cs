// Stand-in for the Unity engine: GameObject (components, active state, SendMessage).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity's GameObject also has a layer, a tag and CompareTag, which this stub does not provide.
    /// </summary>
    public sealed class GameObject : Object
    {
        // The Transform comes first, as in Unity.
        internal readonly List<Component> m_Components = new List<Component>();
        readonly Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroy;
        // A blank stand-in for a scene or prefab object that no scene describes (see Engine.NewPlaceholder).
        internal bool m_Placeholder;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            Engine.Register(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            // Turning the object off calls nothing here. Unity sends OnDisable to the enabled
            // behaviours of the object and of its active children.
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            if (activeInHierarchy) Engine.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            return Engine.AddComponent(this, componentType);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        // A subclass (or implementer) of the type matches. On a placeholder a missing concrete component is added.
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            if (m_Placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
                return AddComponent(type);
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) found.Add((T)(object)c);
            return found.ToArray();
        }

        // Depth first, this object first; only objects active in the hierarchy are searched.
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default(T);
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) return (T)(object)c;
            foreach (Transform child in m_Transform.m_Children)
            {
                T found = child.m_GameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            CollectInChildren(found, includeInactive);
            return found.ToArray();
        }

        void CollectInChildren<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) found.Add((T)(object)c);
            foreach (Transform child in m_Transform.m_Children)
                child.m_GameObject.CollectInChildren(found, includeInactive);
        }

        public void SendMessage(string methodName)
        {
            Send(methodName, null, false);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, value, true);
        }

        // Calls the method on every MonoBehaviour of this object (enabled or not), at any visibility,
        // taking no parameter or one that the value can be passed to.
        void Send(string methodName, object value, bool hasValue)
        {
            int receivers = 0;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || c.m_Destroyed) continue;
                MethodInfo m = FindReceiver(c.GetType(), methodName, value, hasValue);
                if (m == null) continue;
                receivers++;
                object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
                Engine.Guard(() => m.Invoke(mb, args));
            }
            // A missing receiver gives only a plain console line here. Unity logs it as an error,
            // unless SendMessageOptions.DontRequireReceiver is passed, and this stub has no
            // overload that takes options.
            if (receivers == 0)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        static MethodInfo FindReceiver(Type type, string methodName, object value, bool hasValue)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo none = null;
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    if (m.Name != methodName || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0) none = m;
                    else if (ps.Length == 1 && hasValue)
                    {
                        Type pt = ps[0].ParameterType;
                        if (value == null ? !pt.IsValueType : pt.IsInstanceOfType(value)) return m;
                    }
                }
                if (none != null) return none;
            }
            return null;
        }
    }
}
