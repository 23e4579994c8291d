// Stand-in for the running part of the Unity engine (Unity itself can't be had here): the scene,
// its frames, coroutines, messages, the input state a host sets, and the log of what happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> log = new List<string>();
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<string> screen = new List<string>();
        public static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>Game time in seconds, which passes at Time.timeScale.</summary>
        public static double time;
        public static int frame;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();

        public static void Reset()
        {
            foreach (var list in new IList[] { objects, log, screen, coroutines, destroys })
                list.Clear();
            held.Clear();
            down.Clear();
            up.Clear();
            axes.Clear();
            time = frame = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Screen.lockCursor = Application.quitAsked = false;
            Application.loadedLevel = -1;
            Application.openedURL = null;
        }

        public static void Log(string what)
        {
            var line = $"{time,7:0.00}s  {what}";
            log.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Holds a button or key; it is "down" in the next frame.</summary>
        public static void Press(string name)
        {
            held.Add(name);
            down.Add(name);
        }

        /// <summary>Lets a button or key go; it is "up" in the next frame.</summary>
        public static void Release(string name)
        {
            held.Remove(name);
            up.Add(name);
        }

        /// <summary>The key goes down and up in the next frame.</summary>
        public static void Key(string name)
        {
            down.Add(name);
            up.Add(name);
        }

        public static void Frame(double step = 0.02)
        {
            frame++;
            Time.deltaTime = (float)(step * Time.timeScale);
            time += step * Time.timeScale;
            foreach (var b in Behaviours())
                if (Live(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in Behaviours())
                if (Live(b))
                    Call(b, "Update");
            foreach (var b in Behaviours())
                if (Live(b) && b.camera != null)
                    Call(b, "OnPreCull");
            screen.Clear();
            foreach (var b in Behaviours())
                if (Live(b))
                    Call(b, "OnGUI");
            foreach (var c in coroutines.ToList())
                if (c.owner.destroyed || c.owner.gameObject.destroyed || !c.owner.gameObject.active)
                    coroutines.Remove(c);
                else if (frame > c.frame && time + 1e-6 >= c.due && !Step(c))
                    coroutines.Remove(c);
            foreach (var d in destroys.Where(d => time + 1e-6 >= d.due).ToList())
            {
                destroys.Remove(d);
                Destroy(d.target);
            }
            down.Clear();
            up.Clear();
        }

        /// <summary>Sends a message to every behaviour of an active object that has it, enabled or not.</summary>
        public static void Send(GameObject target, string message, params object[] args)
        {
            if (target.active && !target.destroyed)
                foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
                    Call(b, message, args);
        }

        internal static void Add(GameObject g)
        {
            g.scene = true;
            objects.Add(g);
            foreach (var c in g.components.ToList())
                Call(c, "Awake");
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(Behaviour b) => b.enabled && !b.destroyed && b.gameObject.active && !b.gameObject.destroyed;

        /// <summary>Calls the method by name if the script has it; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(Component c, string method, params object[] args)
        {
            if (c is not MonoBehaviour b || b.destroyed)
                return;
            var m = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                if (m?.Invoke(b, args) is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Log($"{e.InnerException.GetType().Name} in {b.GetType().Name}.{method}: {e.InnerException.Message}");
            }
        }

        /// <summary>Runs the coroutine to its next yield; false when it has ended.</summary>
        internal static bool Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Log($"{e.GetType().Name} in {c.owner.GetType().Name} coroutine: {e.Message}");
                return false;
            }
            c.frame = frame;
            c.due = time + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
            return true;
        }

        static void Destroy(Object target)
        {
            if (target.destroyed)
                return;
            target.destroyed = true;
            if (target is GameObject g)
            {
                objects.Remove(g);
                g.components.ForEach(c => c.destroyed = true);
            }
            else if (target is Component c)
                c.gameObject.components.Remove(c);
            Log("Destroy " + target.name);
        }
    }
}
