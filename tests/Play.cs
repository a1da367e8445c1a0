using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the start's own scenes with the start's own typed commands.
/// </summary>
static class Play
{
    public static void Load(int scene)
    {
        // As a new run of the start: time running, no game over.
        Time.timeScale = 1;
        Health.gameOver = false;
        Scenes.Register();
        Engine.Load(scene);
    }

    public static void Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Run(line);
        }
    }

    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    public static bool Shown(string name) => Find(name).activeSelf;
}
