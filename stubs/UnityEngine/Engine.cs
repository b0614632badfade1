// Stand-in for the game engine: time, input, saved prefs, levels and the frame loop that the
// engine runs over the scene. Not the engine; scenes are built by the host in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Input
    {
        /// <summary>Set by the host: the touches of this frame.</summary>
        public static Touch[] touches = new Touch[0];
        /// <summary>Set by the host: the keys held down.</summary>
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

        public static int touchCount { get { return touches.Length; } }

        public static bool GetKey(KeyCode key) { return heldKeys.Contains(key); }
    }

    /// <summary>Saved settings, kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Application
    {
        /// <summary>Set by the host: scene names by build index.</summary>
        public static string[] sceneNames = new string[0];
        /// <summary>The scene the host built, or the last level asked for.</summary>
        public static string loadedLevelName = "";
        /// <summary>Read by the host: the last build index asked for, -1 for none.</summary>
        public static int requestedLevel = -1;
        /// <summary>Read by the host: whether Quit was asked.</summary>
        public static bool quitRequested;

        public static void LoadLevel(int index)
        {
            requestedLevel = index;
            loadedLevelName = index >= 0 && index < sceneNames.Length ? sceneNames[index] : "";
        }

        public static void Quit() { quitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>
    /// The engine's part, which no script calls: the live scene and the frame that runs over it.
    /// </summary>
    public static class Engine
    {
        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float wait;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Empties the scene and forgets time, input, prefs and levels, as a fresh start.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            touching.Clear();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Input.touches = new Touch[0];
            Input.heldKeys.Clear();
            PlayerPrefs.DeleteAll();
            Application.sceneNames = new string[0];
            Application.loadedLevelName = "";
            Application.requestedLevel = -1;
            Application.quitRequested = false;
        }

        /// <summary>
        /// Runs one frame of the given length: Start for scripts not yet started, trigger enters,
        /// Update, then coroutines whose waits have passed in game time.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            List<Coroutine> waiting = coroutines;
            coroutines = new List<Coroutine>();
            foreach (MonoBehaviour script in Scripts()) StartOnce(script);
            Triggers();
            foreach (MonoBehaviour script in Scripts())
            {
                if (!Runs(script)) continue;
                StartOnce(script);
                Call(script, "Update");
            }
            foreach (Coroutine coroutine in waiting)
            {
                if (!coroutine.owner.gameObject.live) continue;
                coroutine.wait -= Time.deltaTime;
                if (coroutine.wait > 0) coroutines.Add(coroutine);
                else Resume(coroutine);
            }
        }

        internal static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext()) return;
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.wait = wait != null ? wait.seconds : 0;
            coroutines.Add(coroutine);
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour script) scripts.Add(script);
                }
            }
            return scripts;
        }

        static bool Runs(MonoBehaviour script) { return script.enabled && script.gameObject.live; }

        static void StartOnce(MonoBehaviour script)
        {
            if (script.started || !Runs(script)) return;
            script.started = true;
            Call(script, "Start");
        }

        static void Triggers()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject go in objects)
            {
                Collider collider = go.GetComponent<Collider>();
                if (collider != null && go.live) colliders.Add(collider);
            }
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (Overlap(colliders[i], colliders[j])) now.Add((colliders[i], colliders[j]));
                }
            }
            HashSet<(Collider, Collider)> before = touching;
            touching = now;
            foreach ((Collider a, Collider b) in now)
            {
                if (before.Contains((a, b))) continue;
                Enter(a.gameObject, b);
                Enter(b.gameObject, a);
            }
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position;
            return Math.Abs(d.x) * 2 < a.size.x + b.size.x
                && Math.Abs(d.y) * 2 < a.size.y + b.size.y
                && Math.Abs(d.z) * 2 < a.size.z + b.size.z;
        }

        static void Enter(GameObject go, Collider other)
        {
            foreach (Component component in go.components.ToArray())
            {
                if (component is MonoBehaviour script && Runs(script)) Call(script, "OnTriggerEnter", other);
            }
        }

        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            MethodInfo info = script.GetType().GetMethod(method, flags);
            if (info != null) info.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
