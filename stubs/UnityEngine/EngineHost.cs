// Stand-in for the Unity engine's player loop: the part of the engine that a host program drives.
// It keeps the scene, sends the messages (Awake, Start, Update, trigger and collision calls) by name,
// runs a plain 2D physics step (gravity, and solid boxes pushing bodies out) and removes destroyed
// objects at the end of each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>Seconds of game time in one frame, before Time.timeScale.</summary>
        public const float FrameStep = 0.02f;
        public const float Gravity = 9.81f;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static bool quitRequested, loaded;
        static readonly HashSet<(GameObject, GameObject, bool)> contacts = new HashSet<(GameObject, GameObject, bool)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static bool QuitRequested => quitRequested;
        public static int Frame { get; private set; }

        /// <summary>Empties the scene, resources, input and preferences, as a fresh start of the program does.</summary>
        public static void Reset(string prefsPath)
        {
            roots.Clear(); pendingDestroy.Clear(); contacts.Clear(); Resources.prefabs.Clear();
            quitRequested = loaded = false; Frame = 0;
            Time.timeScale = 1; Time.deltaTime = 0; AudioListener.volume = 1;
            ClearInput();
            PlayerPrefs.Path = prefsPath;
            Purchasing.StoreStandIn.answerPaid = false;
        }

        /// <summary>Takes an object out of the scene: it becomes a prefab that only Instantiate brings in.</summary>
        public static T Prefab<T>(T go) where T : Object
        {
            roots.Remove(((GameObject)(Object)go).transform.root.gameObject);
            return go;
        }

        public static void RegisterResource(string name, GameObject prefab) => Resources.prefabs[name] = Prefab(prefab);

        /// <summary>Loads the scene: every active object wakes, then every enabled behaviour starts.</summary>
        public static void Load()
        {
            loaded = true;
            foreach (var root in roots.ToArray()) if (root.activeInHierarchy) Wake(root);
            StartPending();
        }

        public static void AddTouch(TouchPhase phase, float x, float y) =>
            Input.touches.Add(new Touch { phase = phase, position = new Vector2(x, y) });
        public static void PressMouse() => Input.mouseDown = true;
        public static void ReleaseKey(string name) => Input.keysUp.Add(name);
        public static void SetAxis(string name, float value) => Input.axes[name] = value;

        /// <summary>Runs one frame: starts, physics and contacts, updates, then the destroys of the frame.</summary>
        public static void Step()
        {
            Time.deltaTime = FrameStep * Time.timeScale;
            StartPending();
            Physics();
            foreach (var b in Behaviours())
                if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed && b.started) Send(b, "Update");
            FlushDestroyed();
            ClearInput();
            Frame++;
        }

        /// <summary>Calls a method by name, public or not, as a UI button or an animation event does.</summary>
        public static object Call(Component target, string method, params object[] args)
        {
            var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length)
                ?? throw new MissingMethodException(target.GetType().Name, method);
            var converted = args.Select((a, i) => Convert.ChangeType(a, m.GetParameters()[i].ParameterType)).ToArray();
            try { return m.Invoke(target, converted); }
            catch (TargetInvocationException e) { LogError(e, target, method); return null; }
            finally { FlushDestroyed(); }
        }

        /// <summary>Every object in the scene, active or not, parents before children.</summary>
        public static IEnumerable<GameObject> SceneObjects(GameObject below = null)
        {
            var stack = new Stack<Transform>(below is not null ? new[] { below.transform } : roots.AsEnumerable().Reverse().Select(r => r.transform));
            while (stack.Count > 0)
            {
                var t = stack.Pop();
                yield return t.gameObject;
                for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
            }
        }

        internal static IEnumerable<Collider2D> ActiveColliders() =>
            SceneObjects().ToList().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled);

        static List<Behaviour> Behaviours() => SceneObjects().SelectMany(g => g.GetComponents<MonoBehaviour>()).Cast<Behaviour>().ToList();

        internal static void Wake(GameObject go)
        {
            if (!loaded) return;
            foreach (var b in SceneObjects(go).ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()))
            {
                if (b.awoken || !b.gameObject.activeInHierarchy || b.destroyed) continue;
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        static void StartPending()
        {
            foreach (var b in Behaviours())
            {
                if (b.started || !b.awoken || !b.enabled || !b.gameObject.activeInHierarchy || b.destroyed) continue;
                b.started = true;
                Send(b, "Start");
            }
        }

        static void Send(Component target, string message, params object[] args)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, message), out var m))
            {
                for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, args.Select(a => a.GetType()).ToArray(), null);
                methods[(type, message)] = m;
            }
            if (m == null) return;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogError(e, target, message); }
        }

        /// <summary>A script's error goes to the console, as the engine's does, and the engine goes on.</summary>
        static void LogError(TargetInvocationException e, Component target, string method) =>
            Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + method);

        static void SendToObject(GameObject go, string message, object arg)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (var b in go.GetComponents<MonoBehaviour>())
                if (b.enabled || message != "Update") Send(b, message, arg);
        }

        static void Physics()
        {
            var colliders = ActiveColliders().ToList();
            var solids = colliders.Where(c => !c.isTrigger && c.GetComponent<Rigidbody2D>() == null).ToList();
            foreach (var body in SceneObjects().ToList().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(r => r != null))
            {
                body.velocity += new Vector2(0, -Gravity * body.gravityScale * Time.deltaTime);
                var t = body.transform;
                t.position = t.position + (Vector3)(body.velocity * Time.deltaTime);
                var own = body.GetComponent<Collider2D>();
                if (own == null || own.isTrigger || !own.enabled) continue;
                foreach (var solid in solids)
                {
                    if (IsBelow(solid.transform, t) || !own.Overlaps(solid)) continue;
                    // Out along the smaller overlap: onto the top, or to the nearer side.
                    var s = solid.Bounds; var b = own.Bounds;
                    float up = s.maxY - b.minY, left = b.maxX - s.minX, right = s.maxX - b.minX;
                    if (up <= Math.Min(left, right))
                    {
                        t.position += new Vector3(0, up);
                        if (body.velocity.y < 0) body.velocity = new Vector2(body.velocity.x, 0);
                    }
                    else
                    {
                        t.position += new Vector3(left < right ? -left : right, 0);
                        body.velocity = new Vector2(0, body.velocity.y);
                    }
                }
            }

            // Contacts are kept per pair of objects: two boxes of one object meet another object once.
            var now = new HashSet<(GameObject, GameObject, bool)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !Touching(a, b)) continue;
                    var pair = (a.gameObject, b.gameObject, a.isTrigger || b.isTrigger);
                    if (Has(now, pair)) continue;
                    now.Add(pair);
                    if (Has(contacts, pair)) continue;
                    if (pair.Item3)
                    {
                        SendToObject(a.gameObject, "OnTriggerEnter2D", b);
                        SendToObject(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        SendToObject(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
                        SendToObject(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject));
                    }
                }
            foreach (var (a, b, trigger) in contacts)
                if (!trigger && !Has(now, (a, b, trigger)))
                {
                    SendToObject(a, "OnCollisionExit2D", new Collision2D(b));
                    SendToObject(b, "OnCollisionExit2D", new Collision2D(a));
                }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        /// <summary>The object itself or one of its children: a body's own parts don't push it.</summary>
        static bool IsBelow(Transform t, Transform parent) => t != null && (t == parent || IsBelow(t.parent, parent));

        /// <summary>A pair in either order: the order of the scene walk changes when an object changes parent.</summary>
        static bool Has(HashSet<(GameObject, GameObject, bool)> pairs, (GameObject a, GameObject b, bool trigger) p) =>
            pairs.Contains(p) || pairs.Contains((p.b, p.a, p.trigger));

        /// <summary>Overlapping, or one resting on the other.</summary>
        static bool Touching(Collider2D a, Collider2D b)
        {
            if (a.Overlaps(b)) return true;
            if (a.isTrigger || b.isTrigger) return false;
            var x = a.Bounds; var y = b.Bounds;
            bool across = x.minX < y.maxX && y.minX < x.maxX;
            return across && (Math.Abs(x.minY - y.maxY) < 0.01f || Math.Abs(y.minY - x.maxY) < 0.01f);
        }

        static void FlushDestroyed()
        {
            while (pendingDestroy.Count > 0)
            {
                var batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (var obj in batch)
                {
                    if (obj is GameObject go)
                    {
                        if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                        else roots.Remove(go);
                        foreach (var inner in SceneObjects(go).ToList()) inner.destroyed = true;
                    }
                    else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
                    obj.destroyed = true;
                }
            }
        }

        static void ClearInput()
        {
            Input.touches.Clear(); Input.mouseDown = false; Input.keysUp.Clear();
        }
    }
}
