// Stand-in for the Unity player loop. It holds the live objects of the scene, sends the script
// messages found by name (Awake, Start, FixedUpdate, Update, OnTriggerEnter2D, OnTriggerStay2D),
// resumes coroutines, carries out Destroy and scene loads, and moves the 2D physics bodies.
// The start in host/ registers the scenes and drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Length of one frame of game time: one fixed step, then one Update.</summary>
        public const float FixedStep = 0.02f;

        /// <summary>Scene builders by name; each creates the scene's objects and sets their fields.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool QuitRequested { get; internal set; }
        public static string ActiveScene { get; private set; }
        public static long FrameCount { get; private set; }

        static readonly List<GameObject> live = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static List<MonoBehaviour> pendingAwake;
        static string pendingScene;
        internal static double time;

        /// <summary>Every object of the running scene, in the order it was made.</summary>
        public static IEnumerable<GameObject> Objects => live.ToArray();

        /// <summary>Forgets every object, coroutine, saved preference and clock: a fresh program.</summary>
        public static void Reset()
        {
            foreach (GameObject go in live) Kill(go);
            live.Clear(); coroutines.Clear(); destroys.Clear(); touching.Clear();
            pendingAwake = null; pendingScene = null; ActiveScene = null;
            time = 0; FrameCount = 0; QuitRequested = false;
            Time.timeScale = 1f; Time.deltaTime = 0f;
            PlayerPrefs.Clear();
            GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
        }

        /// <summary>Makes a template object (a prefab): it never gets messages or physics; Instantiate copies it.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name, false);
            go.isTemplate = true;
            return go;
        }

        /// <summary>Builds a scene now: the builder makes the objects, then all their scripts awake.</summary>
        public static void LoadScene(string name)
        {
            if (!Scenes.TryGetValue(name, out Action build)) throw new ArgumentException("Scene '" + name + "' is not in the build.");
            foreach (GameObject go in live.ToArray())
                if (!go.keepOnLoad) Kill(go);
            live.RemoveAll(go => go.destroyed);
            touching.Clear();
            ActiveScene = name;
            pendingAwake = new List<MonoBehaviour>();
            try { build(); }
            finally
            {
                List<MonoBehaviour> wake = pendingAwake;
                pendingAwake = null;
                foreach (MonoBehaviour b in wake) Awake(b);
            }
        }

        internal static void RequestScene(string name) => pendingScene = name;

        /// <summary>Runs whole frames until that much game time (or, while paused, real time) has gone.</summary>
        public static void Run(float seconds)
        {
            // Each frame here runs exactly one FixedUpdate and physics step before Update, unlike
            // Unity, which runs zero or more fixed steps per frame depending on the frame's
            // length.
            for (int i = (int)Math.Round(seconds / FixedStep); i > 0 && !QuitRequested; i--) Frame();
        }

        /// <summary>One frame: Start, FixedUpdate and physics (unless paused), Update, coroutines, Destroy, scene load.</summary>
        public static void Frame()
        {
            FrameCount++;
            float step = FixedStep * Time.timeScale;
            time += step;
            StartPending();
            if (Time.timeScale > 0f)
            {
                Time.deltaTime = FixedStep;
                foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Send(b, "FixedUpdate");
                PhysicsStep(FixedStep);
                DestroyDue();
                StartPending();
            }
            Time.deltaTime = step;
            foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && c.resumeFrame < FrameCount && time >= c.resumeAt - 1e-6) Step(c);
            coroutines.RemoveAll(c => c.done);
            DestroyDue();
            if (pendingScene != null)
            {
                string next = pendingScene;
                pendingScene = null;
                LoadScene(next);
                DestroyDue();
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in live)
                if (!go.destroyed && go.activeSelf)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour b && !b.destroyed) list.Add(b);
            return list;
        }

        static bool Live(MonoBehaviour b) => b.enabled && b.started && !b.destroyed && b.gameObject.activeSelf;

        static void StartPending()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.awoken && !b.started && b.enabled && !b.destroyed)
                {
                    b.started = true;
                    Send(b, "Start");
                }
        }

        // ---- object life ----

        internal static void Register(GameObject go)
        {
            live.Add(go);
            foreach (Component c in go.components)
                if (c is MonoBehaviour b) Awake(b);
        }

        internal static void Added(Component c)
        {
            if (c.gameObject.isTemplate || !(c is MonoBehaviour b)) return;
            Awake(b);
        }

        static void Awake(MonoBehaviour b)
        {
            if (b.awoken || b.destroyed || b.gameObject.isTemplate || !b.gameObject.activeSelf) return;
            if (pendingAwake != null) { if (!pendingAwake.Contains(b)) pendingAwake.Add(b); return; }
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void Activated(GameObject go)
        {
            if (go.isTemplate) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour b) Awake(b);
        }

        internal static void Deactivated(GameObject go)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner.gameObject == go) c.done = true;
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            if ((target as GameObject)?.isTemplate == true || (target as Component)?.gameObject.isTemplate == true) return;
            destroys.Add((target, time + Math.Max(0f, delay)));
        }

        static void DestroyDue()
        {
            var due = destroys.FindAll(d => d.at <= time + 1e-6);
            if (due.Count == 0) return;
            destroys.RemoveAll(d => d.at <= time + 1e-6);
            foreach (var d in due) Kill(d.target);
            live.RemoveAll(go => go.destroyed);
        }

        static void Kill(Object target)
        {
            if (target.destroyed) return;
            target.destroyed = true;
            if (target is GameObject go)
                foreach (Component c in go.components) c.destroyed = true;
            else if (target is Component comp)
                comp.gameObject.components.Remove(comp);
            foreach (Coroutine c in coroutines)
                if (c.owner.destroyed) c.done = true;
        }

        // ---- messages and coroutines ----

        /// <summary>Calls a script's method of that name, private ones too; an exception is printed and the frame goes on.</summary>
        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), message, args.Length);
            if (m == null) return;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static MethodInfo Find(Type type, string name, int count)
        {
            if (messages.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == count) { found = m; break; }
            messages[(type, name)] = found;
            return found;
        }

        static void Report(Exception e) => Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            // An inactive or destroyed owner gets a coroutine silently marked done, whereas Unity
            // refuses to start it and logs an error.
            if (!owner.gameObject.activeSelf || owner.destroyed) { c.done = true; return c; }
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
            }
            catch (Exception e) { c.done = true; Report(e); return; }
            c.resumeFrame = FrameCount;
            // Any yield other than WaitForSeconds, WaitForEndOfFrame and WaitForFixedUpdate
            // included, resumes on the next frame after Update, not where Unity would resume it.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
        }

        // ---- physics ----

        static List<Collider2D> Colliders()
        {
            var list = new List<Collider2D>();
            foreach (GameObject go in live)
                if (!go.destroyed && go.activeSelf)
                    foreach (Component c in go.components)
                        if (c is Collider2D col && col.enabled) list.Add(col);
            return list;
        }

        static void PhysicsStep(float dt)
        {
            foreach (GameObject go in live.ToArray())
            {
                var body = go.activeSelf ? go.GetComponent<Rigidbody2D>() : null;
                if (body == null || body.bodyType == RigidbodyType2D.Static) continue;
                if (body.bodyType == RigidbodyType2D.Dynamic) body.velocity.y -= 9.81f * body.gravityScale * dt;
                go.transform.position = go.transform.position + (Vector3)(body.velocity * dt);
            }
            List<Collider2D> cols = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    // Only pairs with at least one trigger are reported. Solid colliders overlap
                    // freely and are never pushed apart, whereas Unity's physics resolves such
                    // contacts and sends collision messages.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                }
            foreach (var (a, b) in now)
            {
                // Only Enter and Stay are sent. A pair that stops overlapping just drops out of
                // touching, with no OnTriggerExit2D as Unity would send.
                string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Tell(a.gameObject, message, b);
                Tell(b.gameObject, message, a);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Tell(GameObject go, string message, Collider2D other)
        {
            if (go.destroyed) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) Send(b, message, other);
        }

        internal static List<(Collider2D collider, float distance)> Cast(Vector2 from, Vector2 to)
        {
            var hits = new List<(Collider2D, float)>();
            foreach (Collider2D c in Colliders())
            {
                float? d = c.Intersect(from, to);
                if (d.HasValue) hits.Add((c, d.Value));
            }
            hits.Sort((x, y) => x.Item2.CompareTo(y.Item2));
            return hits;
        }
    }
}
