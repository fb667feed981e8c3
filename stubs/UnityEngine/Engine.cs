// Stand-in for the Unity engine: the player loop and the scene. Engine is host side, not Unity
// API: what a Unity player does between frames, for tests, the example and anyone driving a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Unscaled seconds per frame.</summary>
        public static float FrameTime = 1f / 60;
        /// <summary>Build index of the scene last loaded.</summary>
        public static int Scene { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static int? pendingScene;
        internal static double time;
        static readonly Dictionary<Object, double> doomed = new Dictionary<Object, double>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int frame;

        /// <summary>Empties the scene and PlayerPrefs, Input, Time and Scene.</summary>
        public static void Reset()
        {
            Unload();
            PlayerPrefs.DeleteAll();
            Input.Reset();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            time = 0;
            Scene = 0;
            FrameTime = 1f / 60;
        }

        /// <summary>A GameObject kept out of the scene, only to be instantiated, as a prefab asset is.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>Fills a field by name, private or not, as a scene file does.</summary>
        public static void Set(object target, string field, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f == null) continue;
                if (value is IConvertible && f.FieldType.IsPrimitive) value = Convert.ChangeType(value, f.FieldType);
                f.SetValue(target, value);
                return;
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        /// <summary>Frames until that much unscaled time has passed.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / FrameTime - 1e-4); i > 0; i--) Frame();
        }

        /// <summary>One frame: Start, motion, triggers, Update, coroutines and Invoke, LateUpdate, destroys, scene load.</summary>
        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            time += Time.deltaTime;
            foreach (var b in Live<MonoBehaviour>().Where(b => b.enabled && !b.started).ToList())
            {
                if (!b || !b.gameObject.activeSelf || !b.enabled) continue;
                b.started = true;
                Send(b, "Start");
            }
            // Agents move in a straight line toward their destination at full speed. Unlike
            // Unity's NavMeshAgent, there is no navmesh, acceleration, turning or avoidance.
            foreach (var agent in Live<NavMeshAgent>().Where(a => a.enabled && a.hasPath))
                agent.transform.position = Vector3.MoveTowards(agent.transform.position, agent.destination, agent.speed * Time.deltaTime);
            // Bodies drift by their velocity with no gravity, drag or collision. This loop never
            // sends FixedUpdate, unlike Unity's physics step.
            foreach (var body in Live<Rigidbody>())
                body.transform.position += body.velocity * Time.deltaTime;
            Triggers();
            Each("Update");
            foreach (var c in coroutines.ToList())
                if (c.frame < frame && time >= c.until) Step(c);
            foreach (var i in invokes.Where(i => time >= i.due).ToList())
            {
                invokes.Remove(i);
                if (i.owner) Send(i.owner, i.method);
            }
            Each("LateUpdate");
            foreach (var d in doomed.Where(d => time >= d.Value).ToList())
            {
                doomed.Remove(d.Key);
                Remove(d.Key);
            }
            foreach (var op in loads.ToList())
            {
                // Every load takes four frames here (0.3, 0.6, 0.9, then done), whatever the
                // scene.
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
                else { loads.Remove(op); op.progress = 1; op.isDone = true; pendingScene = op.scene; }
            }
            if (pendingScene is int scene)
            {
                Unload();
                Scene = scene;
            }
            Input.EndFrame();
        }

        internal static IEnumerable<T> Live<T>() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components).Where(c => !c.destroyed).OfType<T>().ToList();

        static void Each(string message)
        {
            foreach (var b in Live<MonoBehaviour>())
                if (b && b.started && b.enabled && b.gameObject.activeSelf) Send(b, message);
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (Type t = b.GetType(); t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, args.Select(a => a.GetType().IsSubclassOf(typeof(Collider)) ? typeof(Collider) : a.GetType()).ToArray(), null);
                messages[key] = method;
            }
            if (method == null) return;
            try { method.Invoke(b, args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine($"{b.GetType().Name}.{message}: {e.InnerException}"); }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.owner || !c.owner.gameObject.activeSelf || !c.routine.MoveNext())
            {
                coroutines.Remove(c);
                return;
            }
            c.frame = frame;
            // Any yielded value other than WaitForSeconds, a Coroutine included, only waits for
            // the next frame, whereas Unity waits for that coroutine to finish.
            c.until = c.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
        }

        static void Triggers()
        {
            var colliders = Live<Collider>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // A pair counts when either collider is a trigger. Unlike Unity, neither side
                    // needs a Rigidbody.
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && Overlap(a, b)) now.Add((a, b));
                }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList()) Touch("OnTriggerExit", a, b);
            foreach (var (a, b) in now) Touch(touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter", a, b);
            touching = now;
        }

        static bool Overlap(Collider a, Collider b) =>
            a.Min.x < b.Max.x && b.Min.x < a.Max.x && a.Min.y < b.Max.y && b.Min.y < a.Max.y && a.Min.z < b.Max.z && b.Min.z < a.Max.z;

        static void Touch(string message, Collider a, Collider b)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (var m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (m && self.gameObject.activeSelf && objects.Contains(self.gameObject)) Send(m, message, other);
        }

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject
                ?? throw new NotSupportedException("Only GameObjects and Components are instantiated.");
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            var map = new Dictionary<Object, Object> { [source] = copy };
            foreach (var c in source.components.Skip(1))
                map[c] = copy.Add((Component)Activator.CreateInstance(c.GetType()));
            map[source.transform] = copy.transform;
            foreach (var (from, to) in map.Where(m => m.Key is Component && m.Key != source.transform))
                for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                            f.SetValue(to, Remap(f.GetValue(from), map));
            return original is GameObject ? (T)(Object)copy : (T)map[original];
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            // Only arrays are copied. A List or serializable class field stays shared between
            // original and clone, while Unity gives the clone its own copy.
            if (!(value is Array array)) return value;
            var copy = (Array)array.Clone();
            for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
            return copy;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            double due = time + t;
            if (!doomed.TryGetValue(obj, out double old) || due < old) doomed[obj] = due;
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject g)
            {
                objects.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }

        static void Unload()
        {
            foreach (var g in objects.ToList()) Remove(g);
            coroutines.Clear();
            invokes.Clear();
            loads.Clear();
            doomed.Clear();
            touching.Clear();
            pendingScene = null;
        }
    }
}
