// Stand-in for the part of the Unity engine that loads a scene and runs its scripts: a small player loop
// of its own. The scene is every GameObject made and not destroyed, less the prefabs. Play calls Awake on
// each component, then Start; Run plays fixed steps of Time.deltaTime, each calling Start on components
// new since the last, then FixedUpdate (newest object first), then resuming the coroutines whose
// WaitForSeconds has passed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<(IEnumerator routine, int step)> waiting = new List<(IEnumerator routine, int step)>();
        static int step;

        // Kept for Instantiate to copy, out of the running scene: neither stepped nor found.
        public static GameObject Prefab(GameObject gameObject)
        {
            objects.Remove(gameObject);
            return gameObject;
        }

        public static void Play()
        {
            foreach (GameObject gameObject in objects.ToArray())
                Send(gameObject, "Awake");
            StartNew();
        }

        public static void Run(float seconds)
        {
            for (int steps = (int)Math.Round(seconds / Time.deltaTime); steps > 0; steps--)
            {
                StartNew();
                // Newest object first; Unity sets no order among scripts unless one is given.
                foreach (GameObject gameObject in objects.ToArray().Reverse())
                    if (objects.Contains(gameObject))
                        Send(gameObject, "FixedUpdate");
                step++;
                foreach (var due in waiting.Where(wait => wait.step <= step).ToList())
                {
                    waiting.Remove(due);
                    Resume(due.routine);
                }
            }
        }

        // Empties the scene and the loop, for a new start.
        public static void Clear()
        {
            objects.Clear();
            started.Clear();
            waiting.Clear();
            step = 0;
        }

        internal static IEnumerable<Component> Components()
        {
            return objects.SelectMany(gameObject => gameObject.components);
        }

        internal static void Send(GameObject gameObject, string message)
        {
            foreach (Component component in gameObject.components.ToArray())
                Call(component, message);
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((routine, step + (int)Math.Round(((WaitForSeconds)routine.Current).seconds / Time.deltaTime)));
        }

        static void StartNew()
        {
            foreach (Component component in Components().Except(started).ToList())
            {
                started.Add(component);
                Call(component, "Start");
            }
        }

        static void Call(Component component, string message)
        {
            // An exception in a script stops the loop here, whereas Unity logs it and goes on.
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
