// A plain stand-in for the Unity engine, not the engine: the host side that example/ and tests/
// drive (the player loop, contacts as physics would report them, scenes), and SceneManager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal record Call(MonoBehaviour target, string method, float rate)
        {
            public float due;
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Each scene's name in build order, with the code that builds it.</summary>
        public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        public static float time;
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>An object kept out of the scene, so it runs only once instantiated.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>One frame of dt seconds with the named buttons and keys held: Start once, Update,
        /// then the Invoke calls that fall due; destroyed objects leave at the end.</summary>
        public static void Step(float dt, params string[] held)
        {
            Input.held = new HashSet<string>(held);
            time += dt;
            var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (var b in live)
                if (started.Add(b))
                    Send(b, "Start");
            foreach (var b in live.Where(b => objects.Contains(b.gameObject)))
                Send(b, "Update");
            foreach (var call in invokes.OrderBy(c => c.due).ToList())
            {
                while (invokes.Contains(call) && call.due <= time)
                {
                    if (call.rate > 0)
                        call.due += call.rate;
                    else
                        invokes.Remove(call);
                    Send(call.target, call.method);
                }
            }
            foreach (var o in doomed)
            {
                objects.Remove(o);
                invokes.RemoveAll(c => c.target.gameObject == o);
            }
            doomed.Clear();
            Input.before = Input.held;
        }

        /// <summary>A contact between two objects, sent to the behaviours of both as the physics would:
        /// OnCollisionEnter2D, OnCollisionExit2D or OnTriggerEnter2D.</summary>
        public static void Contact(GameObject a, GameObject b, string message)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                object with = message.StartsWith("OnTrigger") ? other.GetComponent<Collider2D>() : new Collision2D { gameObject = other };
                foreach (var behaviour in self.components.OfType<MonoBehaviour>().ToList())
                    Send(behaviour, message, with);
            }
        }

        internal static void Load(string name)
        {
            objects.Clear();
            invokes.Clear();
            doomed.Clear();
            started.Clear();
            scenes.First(s => s.name == name).build();
        }

        static void Send(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => LoadScene(Engine.scenes[sceneBuildIndex].name);

        /// <summary>Clears the scene's objects and builds the named scene.</summary>
        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            Engine.Load(sceneName);
        }
    }
}
