// Stand-in for the Unity engine (not the engine itself): the frame loop, game time, Invoke,
// coroutines and scene loading. Engine is the host API that the example and the tests drive;
// Unity has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Invocation
        {
            public readonly MonoBehaviour Owner;
            public readonly string Method;
            public readonly float Rate;
            public double Due;

            public Invocation(MonoBehaviour owner, string method, float time, float rate)
            {
                Owner = owner;
                Method = method;
                Rate = rate;
                Due = Now + time;
            }
        }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        internal static readonly List<Coroutine> Routines = new List<Coroutine>();
        internal static readonly List<(Object target, double due)> Doomed = new List<(Object, double)>();
        internal static string ActiveScene = "", PendingScene;
        internal static bool Loading;
        internal static double Now;
        internal static int Frame;

        /// <summary>Builds a scene's objects by name, as Unity reads a scene file.</summary>
        public static Action<string> SceneLoader;

        /// <summary>One frame: a pending load, then Start, Update, invokes and coroutines, physics, LateUpdate.</summary>
        public static void Step(float dt = 0.02f)
        {
            if (PendingScene != null) LoadPendingScene();
            Frame++;
            Time.deltaTime = dt * Time.timeScale;
            Now += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts())
                if (script && !script.started && script.isActiveAndEnabled)
                {
                    script.started = true;
                    script.Call("Start");
                }
            foreach (MonoBehaviour script in Scripts())
                if (script && script.started && script.isActiveAndEnabled) script.Call("Update");
            RunInvokes();
            foreach (Coroutine routine in Routines.ToArray())
                if (!routine.Owner) Routines.Remove(routine);
                else if (Frame > routine.Frame && Now >= routine.Wake && Routines.Remove(routine)) routine.Advance();
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
                if (body.gameObject.activeInHierarchy) body.Simulate(Time.deltaTime);
            foreach (MonoBehaviour script in Scripts())
                if (script && script.started && script.isActiveAndEnabled) script.Call("LateUpdate");
            foreach (var doomed in Doomed.Where(d => d.due <= Now).ToArray())
            {
                Doomed.Remove(doomed);
                Object.Destroy(doomed.target);
            }
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            for (float t = 0; t < seconds - dt / 2; t += dt) Step(dt);
        }

        /// <summary>Destroys every object and forgets invokes, coroutines, pending loads and time.</summary>
        public static void Reset()
        {
            ClearScene();
            ActiveScene = "";
            Now = 0;
            Frame = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
        }

        /// <summary>Destroys every object and forgets its invokes, coroutines and the pending load.</summary>
        static void ClearScene()
        {
            foreach (GameObject o in Objects.ToArray()) o.Kill();
            Invokes.Clear();
            Routines.Clear();
            Doomed.Clear();
            PendingScene = null;
        }

        static List<MonoBehaviour> Scripts() => Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Each due call runs; a repeat rate of 0 or less runs once a frame.</summary>
        static void RunInvokes()
        {
            foreach (Invocation call in Invokes.ToArray())
                while (Invokes.Contains(call) && call.Due <= Now)
                {
                    if (call.Rate < 0 || !call.Owner) Invokes.Remove(call);
                    else call.Due += call.Rate;
                    if (call.Owner) call.Owner.Call(call.Method);
                    if (call.Rate <= 0) break;
                }
        }

        /// <summary>As in Unity the load takes effect at the next frame: the old scene goes, statics stay.</summary>
        static void LoadPendingScene()
        {
            string name = PendingScene;
            ClearScene();
            ActiveScene = name;
            Loading = true;
            try { SceneLoader?.Invoke(name); }
            finally { Loading = false; }
            foreach (GameObject o in Objects.ToArray())
                if (o && o.activeInHierarchy)
                    foreach (MonoBehaviour script in o.Scripts(false)) script.Wake();
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour Owner;
        readonly IEnumerator routine;
        internal double Wake;
        internal int Frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            this.routine = routine;
        }

        /// <summary>Runs to the next yield: null waits a frame, WaitForSeconds that much game time.</summary>
        internal void Advance()
        {
            if (!routine.MoveNext()) return;
            Frame = Engine.Frame;
            Wake = Engine.Now + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
            Engine.Routines.Add(this);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.Now;
        public static float timeScale = 1f;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.PendingScene = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
    }
}
