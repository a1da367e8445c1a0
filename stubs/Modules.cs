// Stand-in for the rest of the Unity API this project's scripts call: input, time, animator,
// sprites, logging, the UI image, scene loading. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        A,
        D,
        S,
        W
    }

    // The keys the host holds this frame; a key is "down" in the first frame it is held.
    public static class Input
    {
        static HashSet<string> held = new HashSet<string>();
        static HashSet<string> pressed = new HashSet<string>();

        public static void Hold(params string[] keys)
        {
            pressed = new HashSet<string>(keys.Except(held));
            held = new HashSet<string>(keys);
        }

        internal static void EndFrame()
        {
            pressed.Clear();
        }

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKey(KeyCode key) => held.Contains(key.ToString().ToLowerInvariant());
        public static bool GetKeyDown(string name) => pressed.Contains(name);

        public static float GetAxisRaw(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal":
                    return Axis("d", "right") - Axis("a", "left");
                case "Vertical":
                    return Axis("w", "up") - Axis("s", "down");
                default:
                    return Axis("space", "space");
            }
        }

        static float Axis(string key, string other) => GetKey(key) || GetKey(other) ? 1 : 0;
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    // Keeps the parameters the scripts set; no state machine runs.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetTrigger(string name) => parameters[name] = true;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
        public string sortingLayerName = "Default";
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // Read by the start, whose loop ends once the game has asked to quit.
        public static bool hasQuit { get; private set; }

        public static void Quit()
        {
            hasQuit = true;
        }
    }

    // Editor drawing; a player build draws nothing.
    public static class Gizmos
    {
        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.sceneIndex };
        }
    }
}

namespace UnityEngine.Assertions
{
    // The scripts only name this namespace.
    public static class Assert
    {
    }
}
