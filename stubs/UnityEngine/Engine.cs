/*
 * Stand-in for the Unity engine's player loop: the driver the start (example/) and the tests use.
 * It keeps the scene objects, runs one frame at a time on a simulated clock (Start, Update,
 * Invoke, coroutines, LateUpdate, Destroy, scene loads at the end of the frame), builds scenes
 * through SceneRoster, fills unassigned Inspector fields as a scene would, clones prefabs and
 * waits for tracked network tasks so the network looks instant to the clock.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static float FrameTime = 0.02f;
        public static Action<string> SceneRoster;
        public static List<string> OpenedURLs = new List<string>();
        public static bool QuitRequested;

        internal class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }
        internal class Pending { public Object target; public float at; }
        internal class Load { public string scene; public LoadSceneMode mode; public AsyncOperation operation; }

        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Pending> destroyQueue = new List<Pending>();
        internal static readonly List<Load> loads = new List<Load>();
        internal static readonly List<string> sceneNames = new List<string>();
        internal static string activeScene = "";
        internal static List<Component> building;
        internal static int frame;
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly List<Task> tracked = new List<Task>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static IEnumerable<GameObject> Objects { get { return all.Where(g => !g.destroyed && !g.InPrefab).ToList(); } }

        public static GameObject Prefab(string name) { return new GameObject(name) { prefab = true }; }

        public static void Post(Action action) { posted.Enqueue(action); }

        public static void Track(Task task) { lock (tracked) tracked.Add(task); }

        public static string PointAtGameServer(string url)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (string.IsNullOrEmpty(server) || !Uri.TryCreate(url, UriKind.Absolute, out Uri u)) return url;
            return new Uri(server).GetLeftPart(UriPartial.Authority) + u.PathAndQuery;
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 0.001f);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void Frame()
        {
            Task[] waiting;
            lock (tracked) waiting = tracked.ToArray();
            // Unlike Unity, the frame blocks for up to 30 s until every tracked network task ends.
            // A task still running after that is left for a later frame, and a task's failure is
            // swallowed here.
            try { Task.WaitAll(waiting, TimeSpan.FromSeconds(30)); } catch (AggregateException) { }
            lock (tracked) tracked.RemoveAll(t => t.IsCompleted);

            frame++;
            // The clock is simulated. Each frame advances time by exactly FrameTime times
            // timeScale (0.02 s at timeScale 1), whereas Unity uses the real time the last frame
            // took.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            for (int n = posted.Count; n > 0 && posted.TryDequeue(out Action a); n--) Guard(a);

            List<MonoBehaviour> scripts = Behaviours();
            foreach (MonoBehaviour b in scripts)
                if (Runs(b) && !b.started) { b.started = true; Send(b, "Start"); }
            foreach (MonoBehaviour b in scripts)
                if (Runs(b) && b.started) Send(b, "Update");

            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || Time.time < i.at) continue;
                if (i.repeat > 0f) i.at += i.repeat; else invokes.Remove(i);
                MethodInfo m = Find(i.owner.GetType(), i.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                else Guard(() => m.Invoke(i.owner, null));
            }

            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && c.steppedFrame != frame && Ready(c)) Step(c);

            foreach (MonoBehaviour b in scripts)
                if (Runs(b) && b.started) Send(b, "LateUpdate");

            Input.down.Clear();
            DestroyDue();
            Load[] due = loads.ToArray();
            loads.Clear();
            foreach (Load l in due) LoadNow(l);
        }

        public static void Reset()
        {
            foreach (GameObject g in all.ToArray()) if (g.transform.parent is null) DestroyNow(g);
            all.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); loads.Clear(); sceneNames.Clear();
            while (posted.TryDequeue(out _)) { }
            lock (tracked) tracked.Clear();
            building = null; frame = 0; activeScene = "";
            Time.time = 0f; Time.deltaTime = 0f; Time.timeScale = 1f;
            PlayerPrefs.Load();
            OpenedURLs.Clear(); QuitRequested = false;
            AndroidJavaObject.Calls.Clear();
            AudioListener.pause = false;
            Input.down.Clear();
        }

        // ---- life cycle ----

        internal static bool Live(GameObject g) { return !g.destroyed && g.activeInHierarchy && !g.InPrefab; }

        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.awoken && b.enabled && Live(b.gameObject); }

        static List<MonoBehaviour> Behaviours()
        {
            return all.Where(g => !g.destroyed).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        }

        internal static Component Attach(GameObject g, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = g;
            g.components.Add(c);
            return c;
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (b.enabled && !b.destroyed && Live(b.gameObject)) Send(b, "OnEnable");
        }

        internal static void ActiveChanged(GameObject g, bool was)
        {
            if (building != null || was == Live(g)) return;
            if (was) Deactivate(g); else Activate(g);
        }

        static void Activate(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed && Live(g)) Wake(b);
            foreach (Transform t in g.transform.children.ToArray())
                if (t.gameObject.activeSelf) Activate(t.gameObject);
        }

        static void Deactivate(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour b && b.awoken)
                {
                    if (b.enabled) Send(b, "OnDisable");
                    StopAll(b);
                }
            foreach (Transform t in g.transform.children.ToArray())
                if (t.gameObject.activeSelf) Deactivate(t.gameObject);
        }

        internal static MethodInfo Find(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(Members).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[(type, name, args)] = found;
        }

        // Calls a message method (Awake, Start, Update, ...) only when the script declares it.
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = Find(b.GetType(), message, args.Length);
            if (m != null) Guard(() => { if (m.Invoke(b, args.Length == 0 ? null : args) is IEnumerator e) b.StartCoroutine(e); });
        }

        // Runs script code; an exception is logged and the frame goes on, as in Unity.
        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                string at = (e.StackTrace ?? "").Split('\n')[0].Trim();
                Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + at);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (!Live(owner.gameObject))
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine, method = method };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.steppedFrame = frame;
            bool more = false;
            Guard(() => more = c.routine.MoveNext());
            if (!more) { Stop(c); return; }
            c.waitFor = c.routine.Current;
            if (c.waitFor is WaitForSeconds w) c.until = Time.time + w.seconds;
            else if (c.waitFor is IEnumerator nested && !(c.waitFor is CustomYieldInstruction))
                c.waitFor = StartRoutine(c.owner, nested, null);
        }

        static bool Ready(Coroutine c)
        {
            switch (c.waitFor)
            {
                case WaitForSeconds _: return Time.time >= c.until;
                case Coroutine inner: return inner.done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction y: return !y.keepWaiting;
                default: return true;
            }
        }

        internal static void Stop(Coroutine c) { c.done = true; coroutines.Remove(c); }

        static void StopAll(MonoBehaviour b)
        {
            foreach (Coroutine c in coroutines.ToArray()) if (ReferenceEquals(c.owner, b)) Stop(c);
        }

        // ---- destroy ----

        static void DestroyDue()
        {
            foreach (Pending p in destroyQueue.ToArray())
                if (p.at <= Time.time) { destroyQueue.Remove(p); DestroyNow(p.target); }
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                if (Live(g)) Deactivate(g);
                if (!(g.transform.parent is null)) g.transform.parent.children.Remove(g.transform);
                Erase(g);
            }
            else if (o is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour b && b.awoken && b.enabled && Live(b.gameObject)) Send(b, "OnDisable");
                Remove(c);
                c.gameObject.components.Remove(c);
            }
            o.destroyed = true;
        }

        static void Erase(GameObject g)
        {
            foreach (Component c in g.components.ToArray()) Remove(c);
            foreach (Transform t in g.transform.children.ToArray()) Erase(t.gameObject);
            all.Remove(g);
            g.destroyed = true;
        }

        static void Remove(Component c)
        {
            if (c is MonoBehaviour b)
            {
                StopAll(b);
                invokes.RemoveAll(i => ReferenceEquals(i.owner, b));
                if (b.awoken) Send(b, "OnDestroy");
            }
            c.destroyed = true;
        }

        // ---- scenes ----

        static void LoadNow(Load l)
        {
            if (l.mode == LoadSceneMode.Single)
            {
                foreach (GameObject g in all.ToArray())
                    if (!g.destroyed && g.transform.parent is null && !g.prefab && !g.kept) DestroyNow(g);
                activeScene = l.scene;
            }
            if (!sceneNames.Contains(l.scene)) sceneNames.Add(l.scene);
            List<Component> made = building = new List<Component>();
            try { SceneRoster?.Invoke(l.scene); } finally { building = null; }
            Fill(made);
            foreach (Component c in made)
                if (c is MonoBehaviour b && !b.destroyed && !b.awoken && Live(b.gameObject)) Wake(b);
            DestroyDue();
            if (l.operation != null) { l.operation.progress = 1f; l.operation.isDone = true; }
        }

        // ---- Inspector fill: unassigned serialized fields of the components a roster built ----

        static bool EngineType(Type t) { return t.Namespace != null && t.Namespace.StartsWith("UnityEngine"); }

        static IEnumerable<FieldInfo> Serialized(Type type, Type stop)
        {
            for (Type t = type; t != null && t != stop; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Members))
                    if (!f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                        yield return f;
        }

        static void Fill(List<Component> made)
        {
            Queue<Component> queue = new Queue<Component>(made.Where(c => c is MonoBehaviour && !EngineType(c.GetType())));
            while (queue.Count > 0)
            {
                Component c = queue.Dequeue();
                foreach (FieldInfo f in Serialized(c.GetType(), typeof(MonoBehaviour)))
                    if (f.GetValue(c) == null)
                    {
                        object v = Placeholder(f.FieldType, f.Name, c, queue, 0);
                        if (v != null) f.SetValue(c, v);
                    }
            }
        }

        static object Placeholder(Type t, string name, Component owner, Queue<Component> queue, int depth)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
            // Unity leaves an unassigned object reference null. Here such a field gets a game
            // script of its type already in the scene, or else a new child of the owner named
            // after the field. That child is inactive for a GameObject field or a game script, and
            // a new game script's own fields are filled in turn.
            if (owner != null && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
                && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour)))
            {
                if (typeof(Component).IsAssignableFrom(t) && !EngineType(t))
                {
                    Component existing = Objects.SelectMany(g => g.components).FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
                    if (!(existing is null)) return existing;
                }
                GameObject g = new GameObject(name);
                g.transform.SetParent(owner.transform, false);
                if (t == typeof(GameObject)) { g.activeSelf = false; return g; }
                if (typeof(Transform).IsAssignableFrom(t)) return g.transform;
                if (!EngineType(t)) { g.activeSelf = false; Component s = g.AddComponent(t); queue.Enqueue(s); return s; }
                return g.AddComponent(t);
            }
            // Unity would leave an unassigned asset field (texture, material, clip) null. Here it
            // gets a fresh asset named after the field.
            if (typeof(Object).IsAssignableFrom(t))
            {
                if (t.IsAbstract || typeof(Component).IsAssignableFrom(t)) return null;
                Object asset = (Object)Activator.CreateInstance(t, true);
                asset.name = name;
                return asset;
            }
            if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly == typeof(Engine).Assembly && depth < 7 && t.GetConstructor(Type.EmptyTypes) != null)
            {
                object plain = Activator.CreateInstance(t);
                foreach (FieldInfo f in Serialized(t, typeof(object)))
                    if (f.GetValue(plain) == null && !typeof(Object).IsAssignableFrom(f.FieldType))
                        f.SetValue(plain, Placeholder(f.FieldType, f.Name, null, queue, depth + 1));
                return plain;
            }
            return null;
        }

        // ---- Instantiate: clone a hierarchy, pointing references inside it at the copies ----

        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(source, map);
            copy.name = source.name + "(Clone)";
            // Unity's Instantiate gives a delegate field, which it does not serialize, its default
            // in the copy. Here a delegate is copied over and pointed at the copied script when
            // its target lies inside the copied hierarchy.
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
                if (pair.Key is Component from)
                    for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(Members))
                            if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (EngineType(t) || f.IsPublic || f.IsDefined(typeof(SerializeField))))
                                f.SetValue(pair.Value, CloneValue(f.GetValue(from), map, 0));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (building != null) building.AddRange(map.Values.OfType<Component>());
            else if (Live(copy)) Activate(copy);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(source.name) { tag = source.tag };
            g.activeSelf = source.activeSelf;
            map[source] = g;
            map[source.transform] = g.transform;
            foreach (Component c in source.components)
                if (!(c is Transform) && !c.destroyed) map[c] = Attach(g, c.GetType());
            foreach (Transform child in source.transform.children)
            {
                GameObject k = CloneTree(child.gameObject, map);
                k.transform.parentTransform = g.transform;
                g.transform.children.Add(k.transform);
            }
            return g;
        }

        static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            // A method wired to a script inside the copied hierarchy calls that script's copy.
            if (v is Delegate d && d.Target is Object target && map.TryGetValue(target, out Object t)) return Delegate.CreateDelegate(d.GetType(), t, d.Method);
            if (v is Array a)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), map, depth), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list) copy.Add(CloneValue(item, map, depth));
                return copy;
            }
            if (v != null && v.GetType().IsClass && v.GetType().IsDefined(typeof(SerializableAttribute), false) && v.GetType().Assembly == typeof(Engine).Assembly && depth < 7)
            {
                object copy = Activator.CreateInstance(v.GetType(), true);
                foreach (FieldInfo f in Serialized(v.GetType(), typeof(object)))
                    f.SetValue(copy, CloneValue(f.GetValue(v), map, depth + 1));
                return copy;
            }
            return v;
        }
    }
}
