// Stand-in for the Unity player loop and scene loading: the host registers the scenes and plays
// frames, 60 to a second of game time. Not a Unity API; the start (example/) calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<Waiting> waiting = new List<Waiting>();
        static readonly HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> messages = new Dictionary<Tuple<Type, string>, MethodInfo>();
        static bool loading;
        static int frame;
        static float time;

        // An Invoke (method) or a coroutine (routine) that runs again once time reaches due, in a later frame.
        class Waiting
        {
            public MonoBehaviour owner;
            public MethodInfo method;
            public IEnumerator routine;
            public float due;
            public int frame;
        }

        public static bool quit { get; internal set; }

        // The active objects of the loaded scene, in the order they were made.
        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => o && o.activeInHierarchy).ToList(); } }

        public static string SceneName { get { return scenes[Application.loadedLevel].Key; } }

        // Registers a scene in build order; a name registered again gets the new builder.
        public static void AddScene(string name, Action build)
        {
            scenes.RemoveAll(s => s.Key == name);
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        // Starts the app anew: time runs, nothing has quit, and scene 0 loads.
        public static void Boot()
        {
            quit = false;
            time = 0;
            Time.timeScale = 1;
            Application.LoadLevel(0);
        }

        // A prefab is kept out of the scene and gets no messages until cloned.
        public static GameObject Prefab(GameObject o)
        {
            objects.Remove(o);
            o.prefab = true;
            return o;
        }

        internal static void Load(int index)
        {
            foreach (var o in objects) Object.Destroy(o);
            objects.Clear();
            waiting.Clear();
            contacts.Clear();
            Application.loadedLevel = index;
            loading = true;
            scenes[index].Value();
            loading = false;
            foreach (var c in objects.ToList().SelectMany(o => o.components.ToList())) Awake(c);
        }

        internal static void Awake(Component c)
        {
            if (!loading && !c.gameObject.prefab) Send(c, "Awake");
        }

        public static void Play(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !quit; i++) Frame();
        }

        public static void Frame(bool fire1 = false, Vector3 pointer = default(Vector3), bool backReleased = false)
        {
            Input.fire1 = fire1;
            Input.mousePosition = pointer;
            Input.escapeUp = backReleased;
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(Live).ToList();
            foreach (var s in scripts.Where(s => !s.started && Live(s)))
            {
                s.started = true;
                Send(s, "Start");
            }
            foreach (var s in scripts.Where(Live)) Send(s, "Update");
            foreach (var s in scripts.Where(Live)) Send(s, "FixedUpdate");
            foreach (var o in Objects)
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body) o.transform.position += (Vector3)body.velocity * Time.deltaTime;
            }
            Triggers();
            foreach (var r in objects.Where(o => o).Select(o => o.GetComponent<Renderer>()).Where(r => r).ToList())
            {
                bool seen = r.isVisible;
                if (r.visible && !seen) SendAll(r.gameObject, "OnBecameInvisible");
                r.visible = seen;
            }
            time += Time.deltaTime;
            foreach (var w in waiting.Where(w => w.frame < frame && w.due <= time).ToList())
            {
                if (!waiting.Remove(w) || !w.owner) continue;
                if (w.method != null) w.method.Invoke(w.owner, BindingFlags.DoNotWrapExceptions, null, null, null);
                else Resume(w.owner, w.routine);
            }
            objects.RemoveAll(o => !o);
            Input.fire1 = Input.escapeUp = false;
        }

        // When two active colliders start to overlap, each object's scripts hear of the other, once a contact.
        static void Triggers()
        {
            var colliders = Objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c && c.enabled).ToList();
            contacts.RemoveWhere(p => !colliders.Contains(p.Item1) || !colliders.Contains(p.Item2) || !p.Item1.box.Intersects(p.Item2.box));
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!a || !b || !a.box.Intersects(b.box) || !contacts.Add(Tuple.Create(a, b))) continue;
                    SendAll(a.gameObject, "OnTriggerEnter2D", b);
                    if (a && b) SendAll(b.gameObject, "OnTriggerEnter2D", a);
                }
        }

        static bool Live(MonoBehaviour s) { return s && s.enabled && s.gameObject.activeInHierarchy; }

        static void SendAll(GameObject o, string message, params object[] args)
        {
            foreach (var s in o.components.OfType<MonoBehaviour>().ToList()) if (s) Send(s, message, args);
        }

        static MethodInfo Find(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            MethodInfo m;
            if (!messages.TryGetValue(key, out m))
                messages[key] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }

        // Messages are found by name, private ones too.
        static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = Find(c.GetType(), message);
            if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float seconds)
        {
            waiting.Add(new Waiting { owner = owner, method = Find(owner.GetType(), methodName), due = time + seconds, frame = frame });
        }

        // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds waits game time.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            var wait = routine.Current as WaitForSeconds;
            waiting.Add(new Waiting { owner = owner, routine = routine, due = time + (wait == null ? 0 : wait.seconds), frame = frame });
        }
    }
}
