// Stand-in for the Unity engine: the player loop (life cycle, coroutines, deferred destroy, scenes)
// and the settings the start and the tests drive it with; also Time, Application, AsyncOperation and
// the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        public const float DeltaTime = 0.05f;

        // "host:port" -> "host:port"; WWW rewrites the authority of http URLs found here.
        public static Dictionary<string, string> HostMap = new Dictionary<string, string>();

        // Asked by RunUntilIdle besides the engine's own work.
        public static Func<bool> ExtraBusy;

        // Asked by RunUntilIdle: work outside the engine that finishes without frames (the start's requests
        // queued for the project's worker thread). Frames wait for it, as they wait for downloads, so game
        // time does not run on while the network works and runs repeat.
        public static Func<bool> ExtraWaiting;

        // The account the phone SDK's sign-in answers with.
        public static string SignInAccount = "player1";

        static string s_PersistentDataPath = Path.Combine(Path.GetTempPath(), "unity-persistent-data");

        public static string PersistentDataPath
        {
            get { return s_PersistentDataPath; }
            set { s_PersistentDataPath = value; }
        }

        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly List<Routine> s_Routines = new List<Routine>();
        static readonly List<Action> s_Android = new List<Action>();
        static readonly List<string> s_PressedGui = new List<string>();
        static readonly List<AsyncOperation> s_SceneOps = new List<AsyncOperation>();
        static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        static readonly List<WWW> s_Downloads = new List<WWW>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
        static int s_Frame;
        static bool s_InFrame;
        static bool s_AtEndOfFrame;

        // Every live GameObject, in creation order.
        public static IReadOnlyList<GameObject> Objects
        {
            get { return s_Objects.FindAll(go => !go.m_Destroyed).ToArray(); }
        }

        public static void RegisterScene(string name, Action build)
        {
            s_Scenes[name] = build;
        }

        // A single load: every root object that is not DontDestroyOnLoad goes at once, then the builder runs.
        public static void LoadScene(string name)
        {
            Action build;
            if (!s_Scenes.TryGetValue(name, out build))
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && (object)go.transform.m_Parent == null && !go.m_DontDestroy)
                    DestroyNow(go);
            // The scene is built before this returns; Unity's non-async LoadScene completes in the
            // next frame.
            build();
        }

        internal static void LoadSceneAdditive(string name)
        {
            Action build;
            if (!s_Scenes.TryGetValue(name, out build))
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            build();
        }

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            AsyncOperation op = new AsyncOperation(name);
            s_SceneOps.Add(op);
            return op;
        }

        // One frame: Android answers, scene activation, Start, Update, coroutines, OnGUI,
        // end-of-frame coroutines, deferred destroys.
        public static void Frame()
        {
            s_Frame++;
            s_InFrame = true;
            s_AtEndOfFrame = false;

            Action[] calls;
            lock (s_Android)
            {
                calls = s_Android.ToArray();
                s_Android.Clear();
            }
            foreach (Action call in calls) Guard(call);

            foreach (AsyncOperation op in s_SceneOps.ToArray())
            {
                if (op.allowSceneActivation && op.m_Progress >= 0.9f)
                {
                    s_SceneOps.Remove(op);
                    Guard(() => LoadScene(op.m_Scene));
                    op.m_Progress = 1f;
                }
                else if (op.m_Progress < 0.9f)
                {
                    // Progress rises by a fixed 0.3 a frame (0.3, 0.6, then capped at 0.9), so an
                    // allowed load runs in the fourth frame after it is queued; Unity's progress
                    // follows the real load.
                    op.m_Progress = Math.Min(0.9f, op.m_Progress + 0.3f);
                }
            }

            List<MonoBehaviour> behaviours = LiveBehaviours();
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.m_Started || !Runs(mb)) continue;
                mb.m_Started = true;
                CallMessage(mb, "Start");
            }
            // No OnEnable, FixedUpdate or LateUpdate is ever called; Unity calls them, with
            // LateUpdate after Update each frame.
            foreach (MonoBehaviour mb in behaviours)
                if (mb.m_Started && Runs(mb)) CallMessage(mb, "Update");

            StepRoutines(false);

            // OnGUI runs once a frame here; Unity calls it at least once for layout and once for
            // repaint each frame.
            foreach (MonoBehaviour mb in behaviours)
                if (mb.m_Started && Runs(mb)) CallMessage(mb, "OnGUI");
            s_PressedGui.Clear();

            s_AtEndOfFrame = true;
            StepRoutines(true);

            Object[] doomed = s_PendingDestroy.ToArray();
            s_PendingDestroy.Clear();
            foreach (Object o in doomed) DestroyNow(o);

            s_InFrame = false;
            s_AtEndOfFrame = false;
        }

        // Frames until no download is in flight, no coroutine waits on one, no Android answer is queued
        // (a frame starts only once the downloads and ExtraWaiting are done)
        // and ExtraBusy answers false; then a few settle frames 20 ms apart. Returns the frames run.
        public static int RunUntilIdle(int maxFrames = 5000)
        {
            int frames = 0;
            while (frames < maxFrames)
            {
                WaitForNetwork();
                Frame();
                frames++;
                if (Busy())
                {
                    Thread.Sleep(1);
                    continue;
                }
                bool settled = true;
                for (int i = 0; i < 5 && frames < maxFrames; i++)
                {
                    Thread.Sleep(20);
                    Frame();
                    frames++;
                    if (Busy())
                    {
                        settled = false;
                        break;
                    }
                }
                if (settled) break;
            }
            return frames;
        }

        static void WaitForNetwork()
        {
            for (int i = 0; i < 30000; i++)
            {
                lock (s_Downloads)
                {
                    s_Downloads.RemoveAll(w => w.isDone);
                    if (s_Downloads.Count == 0 && (ExtraWaiting == null || !ExtraWaiting())) return;
                }
                Thread.Sleep(1);
            }
        }

        static bool Busy()
        {
            lock (s_Downloads)
            {
                s_Downloads.RemoveAll(w => w.isDone);
                if (s_Downloads.Count > 0) return true;
            }
            foreach (Routine r in s_Routines)
                if (!r.m_Done && r.m_Wait is WWW) return true;
            lock (s_Android)
            {
                if (s_Android.Count > 0) return true;
            }
            return ExtraBusy != null && ExtraBusy();
        }

        public static void Quit()
        {
            foreach (MonoBehaviour mb in LiveBehaviours()) CallMessage(mb, "OnApplicationQuit");
        }

        // Destroys every object at once and forgets queued answers, pressed buttons and pending scene loads.
        public static void Clear()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && (object)go.transform.m_Parent == null) DestroyNow(go);
            s_Objects.Clear();
            s_PendingDestroy.Clear();
            foreach (Routine r in s_Routines) r.Finish();
            s_Routines.Clear();
            lock (s_Android) s_Android.Clear();
            s_PressedGui.Clear();
            s_SceneOps.Clear();
            Random.Reseed();
        }

        // A blank placeholder child, as for a scene reference no scene describes: for the start's array slots.
        public static GameObject Placeholder(string name, GameObject parent)
        {
            return NewPlaceholder(name, parent);
        }

        public static void PressGui(string text)
        {
            s_PressedGui.Add(text);
        }

        internal static bool TakeGuiPress(string text)
        {
            return s_PressedGui.Remove(text);
        }

        internal static void QueueAndroid(Action answer)
        {
            lock (s_Android) s_Android.Add(answer);
        }

        internal static void TrackDownload(WWW www)
        {
            lock (s_Downloads) s_Downloads.Add(www);
        }

        internal static string MapHost(string url)
        {
            int i = url.IndexOf("://", StringComparison.Ordinal);
            if (i < 0) return url;
            string scheme = url.Substring(0, i);
            if (scheme != "http" && scheme != "https") return url;
            int start = i + 3;
            int end = url.IndexOfAny(new[] { '/', '?', '#' }, start);
            if (end < 0) end = url.Length;
            string to;
            if (HostMap != null && HostMap.TryGetValue(url.Substring(start, end - start), out to))
                return url.Substring(0, start) + to + url.Substring(end);
            return url;
        }

        // ---- objects and components ----

        internal static void Register(GameObject go)
        {
            s_Objects.Add(go);
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Destroyed) continue;
                foreach (Component c in go.m_Components)
                    if (c is MonoBehaviour && !c.m_Destroyed) list.Add((MonoBehaviour)c);
            }
            return list;
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_Enabled && mb.m_GameObject.activeInHierarchy;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            // Unity leaves an unassigned reference field null; here the new component's empty
            // public reference fields may get placeholder children first, so Awake on the next
            // line already sees them filled.
            MakePlaceholders(c);
            if (c is MonoBehaviour && go.activeInHierarchy) Awake((MonoBehaviour)c);
            return c;
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.m_Awoken) return;
            mb.m_Awoken = true;
            CallMessage(mb, "Awake");
        }

        // Awake for every component not awoken yet in a tree that has just become active.
        internal static void AwakeTree(GameObject go)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour && !c.m_Destroyed && !c.m_Awoken) Awake((MonoBehaviour)c);
            foreach (Transform child in go.transform.m_Children.ToArray())
                AwakeTree(child.m_GameObject);
        }

        internal static void DeferDestroy(Object o)
        {
            if ((object)o == null || o.m_Destroyed) return;
            s_PendingDestroy.Add(o);
        }

        /// <summary>
        /// No OnDestroy or OnDisable is called on the destroyed scripts; Unity calls OnDestroy on
        /// them.
        /// </summary>
        static void DestroyNow(Object o)
        {
            if (o.m_Destroyed) return;
            GameObject go = o as GameObject;
            if ((object)go != null)
            {
                Transform parent = go.transform.m_Parent;
                if ((object)parent != null) parent.m_Children.Remove(go.transform);
                MarkDestroyed(go);
                s_Objects.RemoveAll(g => g.m_Destroyed);
                return;
            }
            Component c = o as Component;
            if ((object)c != null)
            {
                // A Transform is left in place without a message; Unity refuses as well but logs
                // an error.
                if (c is Transform) return;
                c.m_Destroyed = true;
                if ((object)c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
                return;
            }
            o.m_Destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components) c.m_Destroyed = true;
            foreach (Transform child in go.transform.m_Children) MarkDestroyed(child.m_GameObject);
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            Component sourceComponent = null;
            if ((object)source == null)
            {
                sourceComponent = original as Component;
                if ((object)sourceComponent == null)
                {
                    Object copy = original.ShallowCopy();
                    copy.name = original.name + "(Clone)";
                    return copy;
                }
                source = sourceComponent.m_GameObject;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<Component> originals = new List<Component>();
            GameObject root = CloneTree(source, null, map, originals);
            foreach (Component c in originals) CopyFields(c, (Component)map[c], map);
            root.name = source.name + "(Clone)";
            Transform rt = root.transform;
            rt.position = placed ? position : source.transform.position;
            rt.rotation = placed ? rotation : source.transform.rotation;
            rt.localScale = source.transform.localScale;
            AwakeTree(root);
            return (object)sourceComponent == null ? (Object)root : (Object)map[sourceComponent];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map, List<Component> originals)
        {
            GameObject go = new GameObject(source.name);
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.m_Placeholder = source.m_Placeholder;
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            if ((object)parent != null)
            {
                go.transform.m_Parent = parent;
                parent.m_Children.Add(go.transform);
            }
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = go;
                go.m_Components.Add(copy);
                map[c] = copy;
                originals.Add(c);
            }
            foreach (Transform child in source.transform.m_Children)
                CloneTree(child.m_GameObject, go.transform, map, originals);
            return go;
        }

        // Field values are copied down the class chain (private ones too); references into the copied
        // hierarchy point at the copies, element-wise in arrays and lists. Delegates and collections that
        // Unity does not serialize keep the copy's own (constructor) value.
        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                // Unity's Instantiate carries over only serialized fields, so private fields
                // without [SerializeField] and [NonSerialized] fields keep the values the
                // constructor gave, not the original's values.
                foreach (FieldInfo f in t.GetFields(flags))
                    f.SetValue(to, CopyValue(f.GetValue(from), f.GetValue(to), map));
            }
            if (from is Behaviour) ((Behaviour)to).m_Enabled = ((Behaviour)from).m_Enabled;
        }

        static object CopyValue(object value, object own, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (value is Object) return Remap(value, map);
            if (value is Delegate) return own;
            Type type = value.GetType();
            if (type.IsArray)
            {
                Array source = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++) copy.SetValue(Remap(source.GetValue(i), map), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) copy.Add(Remap(item, map));
                return copy;
            }
            if (value is IEnumerable && !(value is string)) return own;
            // Any other value, such as an instance of a [Serializable] class, is returned as is,
            // so original and copy share it; Unity's clone gives the copy its own instance.
            return value;
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value != null && map.TryGetValue(value, out mapped)) return mapped;
            return value;
        }

        // ---- placeholders for scene references that no scene describes ----

        const int PlaceholderDepth = 6;
        static HashSet<Type> s_BaseTypes;
        static int s_BaseTypesAssemblies;

        internal static GameObject NewPlaceholder(string name, GameObject parent)
        {
            GameObject go = new GameObject(name);
            go.m_Placeholder = true;
            go.transform.m_Parent = parent.transform;
            parent.transform.m_Children.Add(go.transform);
            return go;
        }

        // A component made by AddComponent gets a blank child for each null serialized reference field
        // (public, not [HideInInspector]) typed GameObject, Transform or a concrete component class that
        // no loaded type derives from.
        static void MakePlaceholders(Component c)
        {
            GameObject go = c.m_GameObject;
            int depth = 0;
            for (Transform t = go.transform; (object)t != null && t.m_GameObject.m_Placeholder; t = t.m_Parent) depth++;
            if (depth >= PlaceholderDepth) return;
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.IsInitOnly || f.IsDefined(typeof(HideInInspector), true)) continue;
                Type ft = f.FieldType;
                if (f.GetValue(c) != null) continue;
                if (ft == typeof(GameObject))
                {
                    f.SetValue(c, NewPlaceholder(f.Name, go));
                }
                else if (ft == typeof(Transform))
                {
                    f.SetValue(c, NewPlaceholder(f.Name, go).transform);
                }
                else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && !IsBaseType(ft) && !OnChain(go, ft))
                {
                    GameObject child = NewPlaceholder(f.Name, go);
                    f.SetValue(c, AddComponent(child, ft));
                }
            }
        }

        // Whether a component of this exact type is on the object or on the placeholders above it.
        static bool OnChain(GameObject go, Type type)
        {
            for (Transform t = go.transform; (object)t != null; t = t.m_Parent)
            {
                foreach (Component c in t.m_GameObject.m_Components)
                    if (c.GetType() == type) return true;
                if (!t.m_GameObject.m_Placeholder) break;
            }
            return false;
        }

        static bool IsBaseType(Type type)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (s_BaseTypes == null || s_BaseTypesAssemblies != assemblies.Length)
            {
                HashSet<Type> bases = new HashSet<Type>();
                string engine = typeof(Engine).Assembly.GetName().Name;
                foreach (Assembly a in assemblies)
                {
                    bool related = a == typeof(Engine).Assembly;
                    if (!related)
                        foreach (AssemblyName r in a.GetReferencedAssemblies())
                            if (r.Name == engine) related = true;
                    if (!related) continue;
                    Type[] types;
                    try
                    {
                        types = a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types;
                    }
                    foreach (Type t in types)
                        if (t != null && t.BaseType != null) bases.Add(t.BaseType);
                }
                s_BaseTypes = bases;
                s_BaseTypesAssemblies = assemblies.Length;
            }
            return s_BaseTypes.Contains(type);
        }

        // ---- messages ----

        static MethodInfo FindMessage(Type type, string name)
        {
            MethodInfo m;
            if (s_Messages.TryGetValue((type, name), out m)) return m;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
            s_Messages[(type, name)] = m;
            return m;
        }

        static void CallMessage(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMessage(mb.GetType(), name);
            if (m == null) return;
            Guard(() =>
            {
                IEnumerator routine = m.Invoke(mb, null) as IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            });
        }

        // Runs a script callback; an exception is logged and the frame goes on, as in Unity.
        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        internal static void LogException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string top = null;
            if (e.StackTrace != null)
            {
                string[] lines = e.StackTrace.Split('\n');
                top = lines[0].Trim();
            }
            Console.WriteLine(e.GetType().Name + ": " + e.Message + (top != null ? "\n  " + top : ""));
        }

        // The Android answers go to the newest live component that has a method of that name.
        internal static void SendToReceiver(string methodName, string value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // The receiving object's name plays no part; UnitySendMessage names the target
            // GameObject, and only scripts on it get the call.
            for (int i = s_Objects.Count - 1; i >= 0; i--)
            {
                GameObject go = s_Objects[i];
                if (go.m_Destroyed) continue;
                foreach (Component c in go.m_Components)
                {
                    if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
                    MethodInfo m = c.GetType().GetMethod(methodName, flags, null, new[] { typeof(string) }, null);
                    if (m == null) continue;
                    Debug.Log("[android] -> " + c.GetType().Name + "." + methodName + "(" + value + ")");
                    Guard(() => m.Invoke(c, new object[] { value }));
                    return;
                }
            }
            Debug.Log("[android] no receiver for " + methodName);
        }

        // ---- coroutines ----

        internal sealed class Routine
        {
            internal MonoBehaviour m_Owner;
            internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
            internal object m_Wait;
            internal int m_Frame;
            internal bool m_Done;
            internal Coroutine m_Handle = new Coroutine();

            internal void Finish()
            {
                m_Done = true;
                m_Handle.m_Done = true;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.m_GameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Routine r = new Routine();
            r.m_Owner = owner;
            r.m_Stack.Push(routine);
            s_Routines.Add(r);
            Step(r);
            return r.m_Handle;
        }

        // Resumes the routine until its next yield and records what it waits for.
        static void Step(Routine r)
        {
            while (true)
            {
                IEnumerator top = r.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    LogException(e);
                    r.Finish();
                    return;
                }
                if (!more)
                {
                    r.m_Stack.Pop();
                    if (r.m_Stack.Count == 0)
                    {
                        r.Finish();
                        return;
                    }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator)
                {
                    r.m_Stack.Push((IEnumerator)current);
                    continue;
                }
                r.m_Wait = current;
                // A WaitForEndOfFrame resumes at the end of this frame, or of the next one when this
                // frame's end has passed (or no frame is running).
                r.m_Frame = current is WaitForEndOfFrame && !(s_InFrame && !s_AtEndOfFrame) ? s_Frame + 1 : s_Frame;
                return;
            }
        }

        static void StepRoutines(bool endOfFrame)
        {
            foreach (Routine r in s_Routines.ToArray())
            {
                if (r.m_Done) continue;
                if (!r.m_Owner.IsAlive || !r.m_Owner.m_GameObject.activeInHierarchy)
                {
                    r.Finish();
                    continue;
                }
                bool ready;
                if (r.m_Wait is WaitForEndOfFrame)
                    ready = endOfFrame && s_Frame >= r.m_Frame;
                else if (endOfFrame || s_Frame <= r.m_Frame)
                    ready = false;
                else if (r.m_Wait is WWW)
                    ready = ((WWW)r.m_Wait).isDone;
                else if (r.m_Wait is Coroutine)
                    ready = ((Coroutine)r.m_Wait).m_Done;
                else
                    ready = true;
                // Any other yielded value, null and AsyncOperation included, resumes on the next
                // frame; Unity holds a routine that yields an AsyncOperation until that operation
                // is done.
                if (ready) Step(r);
            }
            s_Routines.RemoveAll(r => r.m_Done);
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            // Every frame counts as the same length; Unity's deltaTime is the measured duration of
            // the last frame.
            get { return Engine.DeltaTime; }
        }
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                // The folder is Engine.PersistentDataPath, by default under the system temp
                // folder, and it is created on each read; Unity gives a per-application folder on
                // the device.
                Directory.CreateDirectory(Engine.PersistentDataPath);
                return Engine.PersistentDataPath;
            }
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return Engine.LoadSceneAsync(name);
        }

        public static void LoadLevelAdditive(string name)
        {
            Engine.LoadSceneAdditive(name);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal bool m_Done;

        internal Coroutine()
        {
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // A scene load: progress goes to 0.9 over a few frames and stays there until allowSceneActivation is
    // true; then the next frame loads the scene and progress becomes 1.
    public class AsyncOperation : YieldInstruction
    {
        internal readonly string m_Scene;
        internal float m_Progress;

        internal AsyncOperation(string scene)
        {
            m_Scene = scene;
            allowSceneActivation = true;
        }

        public float progress
        {
            get { return m_Progress; }
        }

        public bool allowSceneActivation { get; set; }
    }
}
