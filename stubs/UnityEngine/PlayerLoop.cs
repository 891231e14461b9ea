// A stand-in for the Unity engine's player loop, in its plainest form: the host steps it in game
// time. Awake when an object is created, Start before its first Update, FixedUpdate and Update
// every frame of 0.02 s, coroutines resumed after Update, Destroy done at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        const long frameMs = 20;

        class Rutina
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public long resumeAt, frame;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Rutina> rutinas = new List<Rutina>();
        static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static long now, frame;

        // The live objects of the active scene.
        public static IEnumerable<GameObject> Objects => objects.Where(o => !destroyed.Contains(o));

        // An object that is not in the scene (an asset): its scripts wake only in its clones.
        public static GameObject Prefab(string name, string tag = "Untagged") => new GameObject(name, false) { tag = tag };

        public static void Run(float seconds)
        {
            long end = now + (long)Math.Round(seconds * 1000.0);
            while (now < end)
                Frame();
        }

        static void Frame()
        {
            now += frameMs;
            frame++;
            foreach (var b in Behaviours())
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in Behaviours())
                Call(b, "FixedUpdate");
            foreach (var b in Behaviours())
                Call(b, "Update");
            foreach (var r in rutinas.ToArray())
                if (rutinas.Contains(r) && r.frame < frame && r.resumeAt <= now)
                    Advance(r);
            foreach (var o in destroyed)
            {
                objects.Remove(o);
                // Coroutines end here only when their owner's object is destroyed. Unity also
                // stops them when that object is deactivated.
                rutinas.RemoveAll(r => r.owner.gameObject == o);
            }
            destroyed.Clear();
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (var o in objects.ToArray())
                foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
                    if (o.live && o.activeSelf && b.enabled)
                        yield return b;
        }

        static void Call(Component c, string name)
        {
            if (!methods.TryGetValue((c.GetType(), name), out var m))
                methods[(c.GetType(), name)] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void Add(GameObject o)
        {
            o.live = true;
            objects.Add(o);
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour)
                Call(c, "Awake");
        }

        internal static void Destroy(GameObject o)
        {
            if (objects.Contains(o))
                destroyed.Add(o);
        }

        // Ends every object of the scene at once.
        internal static void Clear()
        {
            foreach (var o in objects)
                o.live = false;
            objects.Clear();
            rutinas.Clear();
            destroyed.Clear();
        }

        // Runs the coroutine to its first yield at once.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Rutina { owner = owner, routine = routine };
            rutinas.Add(r);
            Advance(r);
        }

        static void Advance(Rutina r)
        {
            if (r.routine.MoveNext())
            {
                r.resumeAt = now + ((r.routine.Current as WaitForSeconds)?.ms ?? 0);
                r.frame = frame;
            }
            else
                rutinas.Remove(r);
        }
    }
}
