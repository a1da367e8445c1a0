// Stand-in for the Unity player: the scene list, scene loading and the frame loop that the start
// and the tests drive, one 0.02 s frame at a time. Script messages are found by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Scene builders by build index, registered by the start.
        public static Action[] scenes;
        public static int sceneIndex;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<GameObject, float> timers = new Dictionary<GameObject, float>();

        public static IEnumerable<GameObject> Objects => objects;

        public static void Load(int index)
        {
            objects.ForEach(Kill);
            objects.Clear();
            timers.Clear();
            Physics2D.contacts.Clear();
            sceneIndex = index;
            scenes[index]();
        }

        // An object kept outside the scene, for Instantiate.
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name) { asset = true };
            objects.Remove(go);
            return go;
        }

        public static void Frame()
        {
            Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Run(null);
            if (Time.timeScale > 0)
            {
                Run("FixedUpdate");
                Physics2D.Step();
            }
            Run("Update");
            // Destroyed objects go at the end of the frame, or once their scaled delay has run out.
            foreach (var o in timers.Keys.ToList())
            {
                if ((timers[o] -= Time.deltaTime) <= 0)
                {
                    timers.Remove(o);
                    foreach (var t in o.transform.Tree())
                    {
                        Kill(t.gameObject);
                    }
                }
            }
            objects.RemoveAll(o => o.destroyed);
            Input.EndFrame();
        }

        // A destroyed object and its components test false from here on.
        static void Kill(GameObject o)
        {
            o.destroyed = true;
            o.components.ForEach(c => c.destroyed = true);
        }

        internal static void Destroy(GameObject obj, float t)
        {
            timers[obj] = t;
        }

        // Start once before anything else, then the given message, on enabled behaviours.
        static void Run(string method)
        {
            foreach (var b in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (b.enabled && b.gameObject.activeInHierarchy && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
                if (method != null && b.enabled && b.gameObject.activeInHierarchy)
                {
                    Call(b, method);
                }
            }
        }

        // Trigger messages reach every script on the object, enabled or not, as in Unity.
        internal static void Send(GameObject go, string method, object arg)
        {
            if (go.activeInHierarchy)
            {
                foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                {
                    Call(b, method, arg);
                }
            }
        }

        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(b, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                // A script's exception is logged and the frame goes on, as in Unity.
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
