// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object
// (name, Unity's null comparison, Instantiate, deferred Destroy, DontDestroyOnLoad, FindObjectOfType).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = "";
        internal bool m_Destroyed;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        // False once destroyed; components also count as null when no GameObject carries them
        // (a MonoBehaviour made with new), as Unity's native-object check answers.
        internal virtual bool IsAlive
        {
            get { return !m_Destroyed; }
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null;
            bool bNull = (object)b == null;
            if (aNull && bNull) return true;
            if (bNull) return !a.IsAlive;
            if (aNull) return !b.IsAlive;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null) return false;
            return this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Clone(original, false, new Vector3(), Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Engine.Clone(original, true, position, rotation);
        }

        public static Object Instantiate(Object original)
        {
            return Engine.Clone(original, false, new Vector3(), Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Clone(original, true, position, rotation);
        }

        // Unity destroys at the end of the frame.
        public static void Destroy(Object obj)
        {
            Engine.DeferDestroy(obj);
        }

        public static void DestroyObject(Object obj)
        {
            Engine.DeferDestroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if ((object)go == null && target is Component)
                go = ((Component)target).m_GameObject;
            if ((object)go == null) return;
            Transform t = go.transform;
            while (t.m_Parent != null) t = t.m_Parent;
            t.gameObject.m_DontDestroy = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        // Objects active in the hierarchy only; components whether enabled or not.
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.s_Objects)
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Engine.s_Objects)
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (go is T) found.Add(go as T);
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && c is T) found.Add(c as T);
            }
            return found.ToArray();
        }
    }
}
