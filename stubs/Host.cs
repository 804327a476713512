// The stand-in's own control surface and player loop, in place of the game engine that hosts the
// scripts (the engine is not rebuilt). The example and the tests use it to register scene builders,
// load the first scene, run frames, tap tagged objects, hold the back key, set touches, and read the
// log, the GUI labels, the opened URLs and whether the game quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
    public static class Host
    {
        sealed class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public double ResumeAt;
            public int YieldFrame;
            public bool Done;
        }

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static readonly List<string> logOrder = new List<string>();
        static readonly Dictionary<string, int> logCounts = new Dictionary<string, int>();
        static GameObject pressed;
        static double time;
        static int frame;

        internal static readonly List<GameObject> All = new List<GameObject>();
        internal static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        internal static readonly List<Touch> Touches = new List<Touch>();
        internal static string PendingScene;

        /// <summary>Every object of the loaded scenes, in creation order.</summary>
        public static IReadOnlyList<GameObject> Objects => All;
        /// <summary>The GUI labels drawn in the last frame.</summary>
        public static readonly List<(Rect rect, string text)> Labels = new List<(Rect, string)>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool HasQuit { get; internal set; }
        public static string Scene { get; private set; }
        /// <summary>The file that keeps PlayerPrefs, as a phone keeps them across restarts.</summary>
        public static string PrefsPath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        public static void Register(string scene, Action builder) => builders[scene] = builder;

        /// <summary>Drops every object and all state, as when the program starts anew.</summary>
        public static void Reset()
        {
            foreach (var gameObject in All) gameObject.dropped = true;
            All.Clear();
            routines.Clear();
            contacts.Clear();
            Keys.Clear();
            Touches.Clear();
            Labels.Clear();
            OpenedUrls.Clear();
            TakeLog();
            pressed = null;
            PendingScene = null;
            Scene = null;
            HasQuit = false;
            time = 0;
            frame = 0;
            Time.timeScale = 1;
            PlayerPrefs.Forget();
        }

        /// <summary>Drops every object not kept by DontDestroyOnLoad, then builds the named scene.</summary>
        public static void Load(string scene)
        {
            foreach (var gameObject in All.ToArray())
                if (!gameObject.keep)
                {
                    gameObject.dropped = true;
                    All.Remove(gameObject);
                    StopCoroutines(gameObject);
                }
            if (!builders.TryGetValue(scene, out var build))
            {
                Log("No scene named " + scene);
                return;
            }
            Scene = scene;
            Labels.Clear();
            Log("Loaded scene " + scene);
            build();
        }

        /// <summary>Plays one frame: 0.02 s of game time times Time.timeScale.</summary>
        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            var live = new List<MonoBehaviour>();
            foreach (var gameObject in All.ToArray())
                if (gameObject.activeInHierarchy) live.AddRange(gameObject.Behaviours());
            foreach (var behaviour in live)
                if (Live(behaviour) && !behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            if (Time.timeScale > 0)
            {
                Each(live, "FixedUpdate");
                Contacts();
            }
            Each(live, "Update");
            foreach (var routine in routines.ToArray())
            {
                if (routine.Done) continue;
                if (!routine.Owner.gameObject.activeInHierarchy) routine.Done = true;
                else if (frame > routine.YieldFrame && time + 1e-6 >= routine.ResumeAt) Advance(routine);
            }
            routines.RemoveAll(r => r.Done);
            Each(live, "LateUpdate");
            Labels.Clear();
            Each(live, "OnGUI");
            if (PendingScene != null)
            {
                var scene = PendingScene;
                PendingScene = null;
                Load(scene);
            }
        }

        public static void Run(float seconds)
        {
            for (var i = 0; i < Math.Round(seconds / Time.Step) && !HasQuit; i++) Frame();
        }

        /// <summary>Sends OnMouseDown to the first active object with the tag, where its Collider2D is enabled.</summary>
        public static bool Press(string tag)
        {
            var target = GameObject.FindGameObjectWithTag(tag);
            var collider = target?.GetComponent<Collider2D>();
            if (collider == null || !collider.enabled) return false;
            pressed = target;
            target.SendMessage("OnMouseDown");
            return true;
        }

        /// <summary>Sends OnMouseUp to the object last pressed.</summary>
        public static void Release()
        {
            if (pressed) pressed.SendMessage("OnMouseUp");
            pressed = null;
        }

        public static void SetKey(KeyCode key, bool held)
        {
            if (held) Keys.Add(key);
            else Keys.Remove(key);
        }

        public static void SetTouches(params Touch[] touches)
        {
            Touches.Clear();
            Touches.AddRange(touches);
        }

        /// <summary>Records a message; repeats of one message are collapsed into a count.</summary>
        public static void Log(string message)
        {
            if (logCounts.TryGetValue(message, out var count)) logCounts[message] = count + 1;
            else
            {
                logCounts[message] = 1;
                logOrder.Add(message);
            }
        }

        /// <summary>What was logged since the last call, each message once with its count.</summary>
        public static List<string> TakeLog()
        {
            var lines = logOrder.ConvertAll(m => logCounts[m] > 1 ? $"{m} (x{logCounts[m]})" : m);
            logOrder.Clear();
            logCounts.Clear();
            return lines;
        }

        internal static void Register(GameObject gameObject) => All.Add(gameObject);

        /// <summary>Position plus or minus half the box's size times localScale; one unit without a box.</summary>
        internal static Bounds Box(GameObject gameObject, BoxCollider2D box)
        {
            var scale = gameObject.transform.localScale;
            var size = box == null ? new Vector2(1, 1) : new Vector2(box.size.x * Math.Abs(scale.x), box.size.y * Math.Abs(scale.y));
            return new Bounds(gameObject.transform.position, new Vector3(size.x, size.y, 1));
        }

        /// <summary>Calls a message found by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Send(MonoBehaviour behaviour, string name, object argument = null)
        {
            var method = Message(behaviour.GetType(), name);
            if (method == null) return;
            try
            {
                var result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
                if (result is IEnumerator routine) StartCoroutine(behaviour, routine);
            }
            catch (TargetInvocationException e)
            {
                LogException(behaviour, name, e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { Owner = owner, Body = body };
            Advance(routine);
            if (!routine.Done) routines.Add(routine);
        }

        internal static void StopCoroutines(GameObject gameObject)
        {
            foreach (var routine in routines)
                if (routine.Owner.gameObject == gameObject) routine.Done = true;
        }

        static void Advance(Routine routine)
        {
            try
            {
                if (!routine.Body.MoveNext())
                {
                    routine.Done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                LogException(routine.Owner, routine.Body.GetType().Name.Split('<', '>') is { Length: 3 } parts ? parts[1] : "coroutine", e);
                routine.Done = true;
                return;
            }
            routine.ResumeAt = routine.Body.Current is WaitForSeconds wait ? time + wait.seconds : time;
            routine.YieldFrame = frame;
        }

        static void LogException(MonoBehaviour behaviour, string name, Exception e) =>
            Log($"{e.GetType().Name} in {behaviour.GetType().Name}.{name}: {e.Message}");

        static bool Live(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static void Each(List<MonoBehaviour> live, string name)
        {
            foreach (var behaviour in live)
                if (Live(behaviour) && behaviour.started) Send(behaviour, name);
        }

        static MethodInfo Message(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (method.Name == name && method.GetParameters().Length <= 1)
                    {
                        found = method;
                        break;
                    }
            return messages[(type, name)] = found;
        }

        /// <summary>
        /// Boxes that overlap or touch are in contact where one of the two has a Rigidbody2D. A new
        /// contact sends OnTriggerEnter2D (a trigger) or OnCollisionEnter2D to both, and puts the
        /// higher body to rest on the other; a contact that goes on sends OnTriggerStay2D.
        /// </summary>
        static void Contacts()
        {
            var bodies = new List<Collider2D>();
            foreach (var gameObject in All)
                if (gameObject.activeInHierarchy)
                {
                    var collider = (Collider2D)gameObject.components.Find(c => c is Collider2D { enabled: true });
                    if (collider != null) bodies.Add(collider);
                }
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (var i = 0; i < bodies.Count; i++)
                for (var j = i + 1; j < bodies.Count; j++)
                {
                    Collider2D a = bodies[i], b = bodies[j];
                    if (!Touching(a) || !Touching(b)) continue;
                    var aBody = a.GetComponent<Rigidbody2D>();
                    var bBody = b.GetComponent<Rigidbody2D>();
                    if (aBody == null && bBody == null) continue;
                    if (!Box(a.gameObject, a as BoxCollider2D).Intersects(Box(b.gameObject, b as BoxCollider2D))) continue;
                    var trigger = a.isTrigger || b.isTrigger;
                    now.Add((a, b));
                    if (contacts.Contains((a, b)))
                    {
                        if (trigger) Both(a, b, "OnTriggerStay2D", x => x);
                    }
                    else if (trigger) Both(a, b, "OnTriggerEnter2D", x => x);
                    else
                    {
                        var (upper, lower) = a.transform.position.y >= b.transform.position.y ? (a, b) : (b, a);
                        if (upper.GetComponent<Rigidbody2D>() != null)
                        {
                            var top = Box(lower.gameObject, lower as BoxCollider2D);
                            var own = Box(upper.gameObject, upper as BoxCollider2D);
                            var position = upper.transform.position;
                            position.y = top.center.y + top.size.y / 2 + own.size.y / 2;
                            upper.transform.position = position;
                        }
                        Both(a, b, "OnCollisionEnter2D", x => new Collision2D { collider = x });
                    }
                }
            contacts = now;
        }

        static bool Touching(Collider2D collider) => collider.enabled && collider.gameObject.activeInHierarchy;

        static void Both(Collider2D a, Collider2D b, string message, Func<Collider2D, object> argument)
        {
            a.gameObject.SendMessage(message, argument(b));
            b.gameObject.SendMessage(message, argument(a));
        }
    }
}
