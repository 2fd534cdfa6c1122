// Stand-in for the Unity engine (namespace UnityEngine), not a rebuilt Unity: the player loop and
// the engine's static services. The host registers a builder per scene, loads one, sets Input and
// calls Player.Step once a frame, at a fixed time step. A frame: Start for scripts not yet started,
// Update, coroutines, OnTriggerEnter for colliders that began to overlap, OnGUI, the destroys of
// the frame, then a pending LoadLevel.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int frame;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static string pendingLevel;
        static List<Routine> routines = new List<Routine>();
        static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        static Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static HashSet<string> reported = new HashSet<string>();
        static bool building;
        static int frames;

        public static string loadedLevel;

        // The active objects of the scene, in the order they were made.
        public static IEnumerable<GameObject> scene => objects.Where(g => g.activeInHierarchy && !g.destroyed);

        public static void Register(string name, System.Action build) => scenes[name] = build;

        public static void Load(string name)
        {
            foreach (GameObject g in objects.ToArray())
            {
                Remove(g);
            }
            routines.Clear();
            touching.Clear();
            destroyQueue.Clear();
            reported.Clear();
            building = true;
            scenes[name]();
            building = false;
            loadedLevel = name;
            System.Console.WriteLine("== scene " + name);
            WakeAll();
        }

        // Awake for each script of an active object that has not had it, disabled scripts too.
        internal static void WakeAll()
        {
            if (building)
            {
                return;
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
            }
        }

        public static void Step()
        {
            Time.time += Time.deltaTime;
            frames++;
            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour script in Scripts())
                {
                    if (script.enabled && !script.started && Live(script))
                    {
                        script.started = again = true;
                        Call(script, "Start");
                    }
                }
            }
            foreach (MonoBehaviour script in Running())
            {
                Call(script, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (!Live(routine.owner) || (routine.frame < frames && Time.time >= routine.resumeAt && !Advance(routine)))
                {
                    routines.Remove(routine);
                }
            }
            Triggers();
            GUI.drawn.Clear();
            foreach (MonoBehaviour script in Running())
            {
                Call(script, "OnGUI");
            }
            foreach (Object o in destroyQueue.ToArray())
            {
                Remove(o);
            }
            destroyQueue.Clear();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        static List<MonoBehaviour> Scripts() => scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        // Started and enabled scripts, each checked when it is reached, since an earlier one may
        // have switched its object off.
        static IEnumerable<MonoBehaviour> Running() => Scripts().Where(s => s.enabled && s.started && Live(s));

        static bool Live(Component c) => !c.destroyed && !c.gameObject.destroyed && c.gameObject.activeInHierarchy;

        // Calls a method of a script by name, private too; an exception is printed once a scene, and
        // the frame goes on.
        internal static object Call(MonoBehaviour script, string method, params object[] args)
        {
            if (!methods.TryGetValue((script.GetType(), method), out MethodInfo info))
            {
                info = methods[(script.GetType(), method)] = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                return info?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        static void Report(System.Exception e)
        {
            if (reported.Add(e.ToString()))
            {
                System.Console.WriteLine(e);
            }
        }

        // Runs the coroutine to its first yield at once, as Unity does.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Advance(routine))
            {
                routines.Add(routine);
            }
        }

        // One step of a coroutine, to go on in a later frame; false once it has ended. A WWW is done
        // when it is made.
        static bool Advance(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                Report(e);
                return false;
            }
            routine.resumeAt = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            routine.frame = frames;
            return true;
        }

        internal static IEnumerable<Collider> Colliders() => scene.SelectMany(g => g.components.OfType<Collider>());

        static void Triggers()
        {
            List<Collider> colliders = Colliders().ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    (Collider, Collider) pair = (colliders[i], colliders[j]);
                    if (Collider.Overlap(pair.Item1, pair.Item2) && now.Add(pair) && !touching.Contains(pair))
                    {
                        pair.Item1.gameObject.SendMessage("OnTriggerEnter", pair.Item2);
                        pair.Item2.gameObject.SendMessage("OnTriggerEnter", pair.Item1);
                    }
                }
            }
            touching = now;
        }

        static void Remove(Object o)
        {
            if (o is GameObject g)
            {
                g.transform.children.ToList().ForEach(child => Remove(child.gameObject));
                g.transform.parent = null;
                g.components.ForEach(c => c.destroyed = true);
                objects.Remove(g);
            }
            else
            {
                ((Component)o).gameObject.components.Remove((Component)o);
            }
            o.destroyed = true;
        }
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        // Set by Quit; the host ends the run.
        public static bool quit;

        public static void LoadLevel(string name) => Player.pendingLevel = name;

        public static void Quit() => quit = true;
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime = 1f / 60;
    }

    public enum KeyCode { Escape, Mouse0 }

    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // Set by the host each frame. A tap moves mousePosition too and, as Unity simulates the mouse
    // from touches, presses and releases mouse button 0.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseDown;
        public static bool mouseUp;
        public static HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static List<Touch> touches = new List<Touch>();

        public static bool GetMouseButtonDown(int button) => button == 0 && (mouseDown || touches.Exists(t => t.phase == TouchPhase.Began));

        public static bool GetMouseButtonUp(int button) => button == 0 && (mouseUp || touches.Exists(t => t.phase == TouchPhase.Ended));

        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Mouse0 ? GetMouseButtonDown(0) : held.Contains(key);

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static int touchCount => touches.Count;

        // As in Unity, reading a touch that is not there throws.
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    // Kept in a file, one "key=value" a line, so that they outlive a run.
    public static class PlayerPrefs
    {
        static string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        public static string path
        {
            get { return file; }
            set { file = value; values = null; }
        }

        static Dictionary<string, int> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                {
                    int i = line.LastIndexOf('=');
                    values[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
                }
            }
            return values;
        }

        public static bool HasKey(string key) => Values().ContainsKey(key);

        public static int GetInt(string key) => Values().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }
}
