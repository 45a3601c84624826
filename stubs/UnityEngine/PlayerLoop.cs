// A stand-in for the Unity engine: the player loop that the host runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;

        /// <summary>
        /// True once the game called Application.Quit: the loop runs no more frames.
        /// </summary>
        public static bool HasQuit { get; internal set; }

        /// <summary>
        /// Starts a new, empty scene with no input held and the ad service not initialised.
        /// PlayerPrefs are kept, as they are between scenes.
        /// </summary>
        public static void NewScene()
        {
            objects.Clear();
            routines.Clear();
            HasQuit = false;
            Input.Reset();
            Advertisement.Reset();
        }

        /// <summary>
        /// Runs one frame: Start once for each new behaviour, then Update, then the coroutines
        /// whose wait is over.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            if (HasQuit)
            {
                return;
            }
            frame++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components)
                .OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours)
            {
                if (behaviour.started && Live(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var routine in routines.ToList())
            {
                if (routines.Contains(routine) && routine.frame < frame && Time.time >= routine.resumeAt)
                {
                    routine.Step();
                }
            }
        }

        static bool Live(MonoBehaviour behaviour) =>
            behaviour.enabled && behaviour.gameObject != null && behaviour.gameObject.activeSelf;

        /// <summary>
        /// Calls the named method, public or not and declared on the type or a base, that takes
        /// as many arguments as are given; a target without one is left alone.
        /// </summary>
        internal static object Call(object target, string methodName, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
            return null;
        }

        /// <summary>
        /// The coroutine runs to its first yield now.
        /// </summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            routine.Step();
        }

        internal static void StopCoroutines(Func<MonoBehaviour, bool> ownedBy) => routines.RemoveAll(r => ownedBy(r.owner));

        sealed class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal int frame;
            internal float resumeAt;

            // null waits for the next frame, WaitForSeconds until that much Time.time has passed.
            internal void Step()
            {
                if (!body.MoveNext())
                {
                    routines.Remove(this);
                    return;
                }
                frame = PlayerLoop.frame;
                resumeAt = Time.time + (body.Current is WaitForSeconds wait ? wait.seconds : 0);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static void Quit() => PlayerLoop.HasQuit = true;
    }

    /// <summary>
    /// Stands in for the device: the host sets what is held.
    /// </summary>
    public static class Input
    {
        static readonly bool[] buttons = new bool[3];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetMouseButton(int button) => buttons[button];

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;

        public static void SetMouseButton(int button, bool held) => buttons[button] = held;

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void Reset()
        {
            Array.Clear(buttons);
            axes.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>
    /// Kept in memory for the life of the process; a missing key reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static float GetFloat(string key) => values.TryGetValue(key, out var value) && value is float number ? number : 0;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }
}
