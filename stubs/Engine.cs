// Stand-in for the part of the Unity engine that runs a game: its player loop, scene loading and
// the physics contacts it reports. Unity cannot run here. The host (example/ or a test) drives it:
// AddScene registers what a scene file would hold, LoadScene loads the first scene, Frame and Run
// step frames, and Touch and Part report two colliders that met or parted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static string Scene;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        internal static string pendingScene;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Call> calls = new List<Call>();
        static bool building;
        static int frameCount;

        /// <summary>
        /// A method that Invoke waits to call, or a coroutine waiting to go on.
        /// </summary>
        class Call
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float time;
            public int frame;
        }

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        public static void LoadScene(string name)
        {
            pendingScene = null;
            operations.Clear();
            Load(name);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
            {
                Frame(0.02f);
            }
        }

        public static void Frame(float seconds)
        {
            if (pendingScene != null)
            {
                Load(pendingScene);
            }
            foreach (AsyncOperation operation in operations.Where(o => o.allowSceneActivation).ToList())
            {
                operations.Remove(operation);
                operation.isDone = true;
                Load(operation.scene);
            }
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Send("Start");
            Send("FixedUpdate");
            Send("Update");
            foreach (Call call in calls.ToList())
            {
                if (call.owner.destroyed || (call.routine != null && !call.owner.gameObject.activeInHierarchy))
                {
                    calls.Remove(call);
                }
                else if (call.frame < frameCount && Time.time >= call.time)
                {
                    calls.Remove(call);
                    if (call.routine != null)
                    {
                        Continue(call);
                    }
                    else if (!call.owner.Send(call.method))
                    {
                        Console.WriteLine("Trying to Invoke method: " + call.owner.GetType().Name + "." + call.method + " couldn't be called.");
                    }
                }
            }
        }

        /// <summary>
        /// Physics reporting that two trigger colliders met: each object's scripts hear of the other.
        /// </summary>
        public static void Touch(Collider a, Collider b)
        {
            Meet(a, b, "OnTriggerEnter");
        }

        public static void Part(Collider a, Collider b)
        {
            Meet(a, b, "OnTriggerExit");
        }

        /// <summary>
        /// Components of type T on objects active in the hierarchy, in the order they were made.
        /// </summary>
        public static List<T> Active<T>()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToList();
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            calls.Add(new Call { owner = owner, method = method, time = Time.time + delay, frame = frameCount });
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Continue(new Call { owner = owner, routine = routine });
        }

        /// <summary>
        /// Awakes every script on an active object that has not woken yet, unless a scene is being
        /// built: then they wake together once it is.
        /// </summary>
        internal static void Wake()
        {
            if (building)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in Active<MonoBehaviour>())
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    behaviour.Send("Awake");
                }
            }
        }

        internal static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
            obj.components.ForEach(c => c.destroyed = true);
            objects.Remove(obj);
            objects.Where(g => g.transform.parent == obj.transform).ToList().ForEach(Destroy);
        }

        static void Load(string name)
        {
            pendingScene = null;
            objects.Where(g => !g.Kept()).ToList().ForEach(Destroy);
            Scene = name;
            building = true;
            scenes[name]();
            building = false;
            Wake();
        }

        static void Continue(Call call)
        {
            if (call.routine.MoveNext())
            {
                WaitForSeconds wait = call.routine.Current as WaitForSeconds;
                call.time = Time.time + (wait == null ? 0 : wait.seconds);
                call.frame = frameCount;
                calls.Add(call);
            }
        }

        /// <summary>
        /// Start goes once to each enabled script on an active object; the other messages only to
        /// those that have started.
        /// </summary>
        static void Send(string message)
        {
            bool start = message == "Start";
            foreach (MonoBehaviour behaviour in Active<MonoBehaviour>())
            {
                if (behaviour.gameObject.activeInHierarchy && behaviour.enabled && behaviour.awoken && behaviour.started != start)
                {
                    behaviour.started = true;
                    behaviour.Send(message);
                }
            }
        }

        static void Meet(Collider a, Collider b, string message)
        {
            if (a.enabled && b.enabled && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
            {
                List<MonoBehaviour> first = a.gameObject.components.OfType<MonoBehaviour>().ToList();
                List<MonoBehaviour> second = b.gameObject.components.OfType<MonoBehaviour>().ToList();
                first.ForEach(m => m.Send(message, b));
                second.ForEach(m => m.Send(message, a));
            }
        }
    }
}
