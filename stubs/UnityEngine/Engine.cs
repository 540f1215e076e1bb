// Stand-in for the Unity engine, which can't run here: the frame loop that Unity runs for the
// scripts. The host registers what builds each scene. It is not Unity, and its members are the
// stand-in's own.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Builds the scene of an index into objects; none leaves the scene empty.
        public static Action<int> build;
        // Told of each object spawned or destroyed, each scene load asked for and a request to quit.
        public static Action<string> report;
        public static readonly List<GameObject> objects = new List<GameObject>();
        // What the last OnGUI pass drew.
        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static int scene = -1;
        public static int frame;
        public static bool quit;
        internal static int? pending;
        internal static Vector2? tap;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        internal static void Report(string line)
        {
            report?.Invoke(line);
        }

        // The running scene's objects go, each started behaviour with OnDestroy, the new one is
        // built and each behaviour gets Awake.
        public static void Load(int index)
        {
            foreach (MonoBehaviour b in started)
            {
                Call(b, "OnDestroy");
            }
            objects.Clear();
            started.Clear();
            scene = index;
            build?.Invoke(index);
            foreach (MonoBehaviour b in Behaviours())
            {
                Call(b, "Awake");
            }
        }

        public static void Frame(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour b in behaviours)
            {
                if (started.Add(b))
                {
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                Call(b, "Update");
            }
            drawn.Clear();
            foreach (MonoBehaviour b in behaviours)
            {
                GUI.Reset();
                Call(b, "OnGUI");
            }
            tap = null;
            if (pending.HasValue)
            {
                int index = pending.Value;
                pending = null;
                Load(index);
            }
        }

        // A tap at screen pixel x, y, seen by the next frame's OnGUI.
        public static void Tap(float x, float y)
        {
            tap = new Vector2(x, y);
        }

        // other touches the object: each of its behaviours gets OnCollisionEnter.
        public static void Collide(GameObject touched, GameObject other)
        {
            Collision collision = new Collision { gameObject = other };
            foreach (Component c in touched.components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Call(c, "OnCollisionEnter", collision);
                }
            }
        }

        public static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
            {
                foreach (Component c in o.components)
                {
                    if (c is MonoBehaviour b)
                    {
                        behaviours.Add(b);
                    }
                }
            }
            return behaviours;
        }

        // Unity finds the message methods by name, private ones too.
        static void Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
