// Stand-in for the Unity engine's player loop: the scene's objects, the game clock, and the frames
// that call Start, Update, invokes, coroutines and OnGUI. Not part of Unity's API: the player
// (stubs/Player) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of game time a frame takes.</summary>
        public const double FrameTime = 0.02;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static double time;
        static long frame;
        internal static bool loading;
        internal static string pendingScene;

        internal sealed class Invoke
        {
            internal readonly MonoBehaviour owner;
            internal readonly MethodInfo method;
            internal double next;
            internal readonly double rate;

            internal Invoke(MonoBehaviour owner, MethodInfo method, double next, double rate)
            {
                this.owner = owner;
                this.method = method;
                this.next = next;
                this.rate = rate;
            }
        }

        /// <summary>Game time in seconds since the start.</summary>
        public static double Time => time;

        /// <summary>The scene's root objects, in scene order.</summary>
        public static IReadOnlyList<GameObject> Roots => roots;

        public static IEnumerable<GameObject> Children(GameObject o) => o.children;

        /// <summary>Every object of the scene, depth first in scene order.</summary>
        public static IEnumerable<GameObject> Objects()
        {
            return roots.ToList().SelectMany(Tree);
        }

        /// <summary>The active objects, depth first in scene order; inactive subtrees are skipped.</summary>
        internal static List<GameObject> Active()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject o in roots) AddActive(o, found);
            return found;
        }

        static void AddActive(GameObject o, List<GameObject> found)
        {
            if (!o.activeSelf) return;
            found.Add(o);
            foreach (GameObject c in o.children) AddActive(c, found);
        }

        internal static IEnumerable<GameObject> Tree(GameObject o)
        {
            yield return o;
            foreach (GameObject c in o.children.ToList())
                foreach (GameObject d in Tree(c)) yield return d;
        }

        /// <summary>Builds a scene in place of the current one, then wakes its active scripts.</summary>
        public static void LoadScene(Action build)
        {
            // The old scene's scripts get no OnDisable or OnDestroy here, unlike Unity, which
            // calls them on each object of a scene it unloads. Their coroutines are only marked
            // done, and the lists are emptied.
            foreach (Coroutine r in routines) r.done = true;
            routines.Clear();
            invokes.Clear();
            behaviours.Clear();
            roots.Clear();
            loading = true;
            try { build(); }
            finally { loading = false; }
            AwakeActive(Objects().ToList());
        }

        /// <summary>Awake for the scripts of the objects that are active.</summary>
        internal static void AwakeActive(IEnumerable<GameObject> objects)
        {
            foreach (GameObject o in objects)
            {
                if (!o.activeInHierarchy) continue;
                foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>()) Awake(b);
            }
        }

        /// <summary>One frame: Start where due, Update, invokes, coroutines, OnGUI, then a pending scene load.</summary>
        public static void Frame()
        {
            // The clock moves a fixed 0.02 s per frame whatever real time passes, so fifty frames
            // make one second of game time. In Unity a frame lasts as long as it really takes.
            time += FrameTime;
            frame++;
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                if (b.awoken && !b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            CallActive("Update");
            foreach (Invoke i in invokes.ToList())
            {
                while (invokes.Contains(i) && time >= i.next - 1e-6)
                {
                    i.next += i.rate > 0 ? i.rate : double.PositiveInfinity;
                    Run(i.owner, i.method.Name, () => i.method.Invoke(i.owner, null));
                }
            }
            foreach (Coroutine r in routines.ToList())
            {
                if (!r.done && time >= r.resumeAt - 1e-6) Step(r);
            }
            routines.RemoveAll(r => r.done);
            // OnGUI runs once per frame here. Unity calls it once for each GUI event, at least a
            // layout and a repaint pass per frame.
            CallActive("OnGUI");
            Input.keyUp = null;
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                LoadScene(SceneManagement.SceneManager.scenes[name]);
            }
        }

        /// <summary>Calls the named handler (OnMouseDown, OnMouseUpAsButton) on every script of the object.</summary>
        public static void Send(GameObject o, string method)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, method);
        }

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        static void CallActive(string method)
        {
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                // Only the object's activity is checked, not whether the script is enabled. Unity
                // skips Update and OnGUI of a disabled script.
                if (b.started && b.gameObject.activeInHierarchy) Call(b, method);
            }
        }

        static void Call(MonoBehaviour b, string method)
        {
            if (!b.hooks.TryGetValue(method, out Action hook))
            {
                MethodInfo m = Method(b.GetType(), method, false);
                // Only methods that fit Action can be bound. A Start that returns IEnumerator is
                // not run as a coroutine here, as Unity would run it.
                b.hooks[method] = hook = m == null ? null : (Action)m.CreateDelegate(typeof(Action), b);
            }
            if (hook != null) Run(b, method, hook);
        }

        /// <summary>An exception in a script is logged and play goes on, as in the engine.</summary>
        static void Run(MonoBehaviour b, string method, Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException t ? t.InnerException : e;
                Debug.LogError(b.GetType().Name + "." + method + " on " + b.gameObject.name + ": " + inner.GetType().Name + ": " + inner.Message
                    + " " + inner.StackTrace?.Split('\n')[0].Trim());
            }
        }

        internal static MethodInfo Method(Type type, string name, bool required = true)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                {
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, name)] = m;
            }
            if (m == null && required) throw new MissingMethodException(type.Name, name);
            return m;
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!");
                return null;
            }
            Coroutine r = new Coroutine { owner = owner, routine = routine };
            routines.Add(r);
            Step(r);
            return r;
        }

        static void Step(Coroutine r)
        {
            try
            {
                if (!r.routine.MoveNext())
                {
                    r.done = true;
                    return;
                }
                // Any yielded value other than WaitForSeconds, a nested coroutine included,
                // resumes on the next frame, since time plus half a frame is passed by the next
                // 0.02 s step. Unity waits for a yielded coroutine to finish.
                r.resumeAt = r.routine.Current is WaitForSeconds w ? time + w.seconds : time + FrameTime / 2;
            }
            catch (Exception e)
            {
                r.done = true;
                Debug.LogError(r.owner.GetType().Name + " coroutine on " + r.owner.gameObject.name + ": " + e);
            }
        }

        internal static void StopInactiveRoutines()
        {
            foreach (Coroutine r in routines)
            {
                if (!r.owner.gameObject.activeInHierarchy) r.done = true;
            }
        }
    }
}
