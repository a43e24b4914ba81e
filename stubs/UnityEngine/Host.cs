// A plain stand-in of the Unity engine: Host runs the frames that Unity's player loop would, and
// keeps what this stand-in cannot show (labels drawn, clips played). It exists only here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double wake;
        }

        const double Epsilon = 1e-5;

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(double due, MonoBehaviour owner, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        internal static readonly List<(double due, Object obj)> destroys = new List<(double, Object)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static double time;
        static int frame;

        /// <summary>The labels GUI.Label drew in the last frame.</summary>
        public static readonly List<string> Labels = new List<string>();

        /// <summary>The names of the clips played, in order.</summary>
        public static readonly List<string> Clips = new List<string>();

        /// <summary>Makes Input.GetKeyDown true for the key in the next frame.</summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void Reset()
        {
            scene.Clear();
            invokes.Clear();
            destroys.Clear();
            routines.Clear();
            pressed.Clear();
            down.Clear();
            Labels.Clear();
            Clips.Clear();
            SceneManagement.SceneManager.loaded = string.Empty;
            time = 0;
            frame = 0;
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Step(float seconds)
        {
            // Unlike Unity's player loop, no FixedUpdate or LateUpdate runs; each frame runs
            // Start, Update, due Invokes, coroutines, due Destroys, then OnGUI.
            Time.deltaTime = seconds;
            time += seconds;
            frame++;
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
            foreach (MonoBehaviour b in Live().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Live().Where(b => b.started))
            {
                Call(b, "Update");
            }
            foreach (var due in invokes.Where(i => i.due <= time + Epsilon).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                if (due.owner != null)
                {
                    Call(due.owner, due.method);
                }
            }
            foreach (Routine r in routines.ToList())
            {
                if (r.owner == null || !r.owner.gameObject.activeSelf)
                {
                    routines.Remove(r);
                }
                else if (frame > r.frame && time + Epsilon >= r.wake)
                {
                    routines.Remove(r);
                    Resume(r);
                }
            }
            foreach (var due in destroys.Where(d => d.due <= time + Epsilon).ToList())
            {
                destroys.Remove(due);
                Remove(due.obj);
            }
            Labels.Clear();
            foreach (MonoBehaviour b in Live().Where(b => b.started))
            {
                Call(b, "OnGUI");
            }
        }

        static List<MonoBehaviour> Live()
        {
            return scene.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<MonoBehaviour>()
                .Where(b => b.enabled && b != null).ToList();
        }

        internal static void Resume(Routine r)
        {
            if (r.body.MoveNext())
            {
                r.frame = frame;
                // Only WaitForSeconds delays by time here; any other yielded value resumes on the
                // next frame, while Unity waits until a yielded nested coroutine ends.
                r.wake = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0f);
                routines.Add(r);
            }
        }

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                scene.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        // Calls a message by name, private ones too, if the behaviour has it.
        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                m?.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                // A throwing message ends Step here, where Unity would log the exception and go on
                // with the other behaviours.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
