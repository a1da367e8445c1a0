/*
 * Drives the game from the console. Main registers the scene builders and loads the scene named by
 * the first argument, which is 0, the game, when none is given. It then runs one command per line
 * until input ends or a script calls Application.Quit. Run turns a line either into held keys and
 * a frame count, or into a button click and one frame. Status prints a one-line snapshot of the
 * loaded scene.
 */
using System;
using System.Linq;
using Cainos.PixelArtTopDown_Basic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The start: loads a scene, then runs typed commands (keys and a frame count, or a button click)
/// and prints one status line after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Run(line);
            Console.WriteLine(Status());
        }
    }

    // "w d 50" holds w and d for 50 frames and "50" waits; "click restart" and "click exit" press
    // a button, then one frame runs.
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "click")
        {
            if (words[1] == "restart")
            {
                Object.FindObjectOfType<Restart>()?.resetGame();
            }
            else if (words[1] == "exit")
            {
                Object.FindObjectOfType<ExitScript>()?.exitgame();
            }
            // Clearing the words leaves no keys to hold and keeps frames at 1, so the click is
            // followed by exactly one frame.
            words = new string[0];
        }
        var frames = 1;
        // A trailing number is the frame count and is cut off before the keys are held; an empty
        // line keeps the count of 1, so it runs one frame with nothing held.
        if (words.Length > 0 && int.TryParse(words[^1], out frames))
        {
            words = words[..^1];
        }
        // Input marks these keys as pressed only in the first frame, since it clears its pressed
        // set at each frame's end; releasing every key afterwards makes the next command's keys
        // count as pressed afresh, even the same key twice in a row.
        Input.Hold(words);
        for (var i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
        Input.Hold();
    }

    public static string Status()
    {
        return FormattableString.Invariant($"t {Time.time:F2} | ") + (Engine.sceneIndex == 0 ? GameStatus() : SampleStatus());
    }

    static string GameStatus()
    {
        var yeenk = Object.FindObjectOfType<YeenkScript>();
        var animator = yeenk.GetComponent<Animator>();
        // The first of Up, Back, Left, Right whose Facing bool is set wins; with none set, Back is
        // shown.
        var facing = new[] { "Up", "Back", "Left", "Right" }.FirstOrDefault(f => animator.GetBool("Facing" + f)) ?? "Back";
        var health = Object.FindObjectOfType<Health>();
        var enemies = Object.FindObjectsOfType<Enemy>().Select(e => $"{e.gameObject.name} {(Vector2)e.transform.position} hp {e.currentHealth}");
        var shown = Engine.Objects.Where(o => o.name.EndsWith("Text") && o.activeSelf).Select(o => o.name);
        // Lists which of these names are still in the scene. Destroyed objects leave
        // Engine.Objects at the end of the frame. OpenDoor(Clone) appears only once the door's
        // prefab has been copied in.
        var there = new[] { "Barrier", "Door", "OpenDoor(Clone)", "Tree", "WinTree" }.Where(n => Engine.Objects.Any(o => o.name == n));
        // Only copies count, since the arrow prefab is kept out of the scene and Instantiate gives
        // each copy its tag.
        var arrows = GameObject.FindGameObjectsWithTag("arrow").Select(a => ((Vector2)a.transform.position).ToString());
        return $"Yeenk {(Vector2)yeenk.transform.position} facing {facing} hp {health.currentHealth} "
            + FormattableString.Invariant($"bar {Object.FindObjectOfType<Healthbar>().currenthealthBar.fillAmount:F2}")
            + $" | camera {Object.FindObjectOfType<CameraScript>().transform.position} minimap {Object.FindObjectOfType<MinimapScript>().transform.position}"
            + $" | {string.Join(", ", enemies)} | shown: {string.Join(" ", shown)} | there: {string.Join(" ", there)}"
            + $" | arrows: {string.Join(" ", arrows)}";
    }

    static string SampleStatus()
    {
        var player = Object.FindObjectOfType<TopDownCharacterController>();
        var animator = player.GetComponent<Animator>();
        var rune = Object.FindObjectOfType<PropsAltar>().runes[0].color.a;
        return $"player {(Vector2)player.transform.position} Direction {animator.GetInteger("Direction")} IsMoving {animator.GetBool("IsMoving")}"
            + $" layer {LayerMask.names[player.gameObject.layer]} sorting {player.GetComponent<SpriteRenderer>().sortingLayerName}"
            + $" | camera {Object.FindObjectOfType<CameraFollow>().transform.position}"
            + FormattableString.Invariant($" | runes alpha {rune:F2}")
            + $" | sprite {Object.FindObjectOfType<SpriteColorAnimation>().GetComponent<SpriteRenderer>().color}";
    }
}
