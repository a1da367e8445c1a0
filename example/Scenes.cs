/*
 * Builds the two scenes by creating objects and wiring the scripts' public fields by hand.
 * Register puts the builders in Engine.scenes in build-index order and fixes the layer names, so
 * layer 1 is Enemy and layer 2 is Layer 1. AddComponent sends Awake at once to a script on an
 * active object, so fields set after AddComponent are in place before the first frame's Start but
 * not during Awake. Prefabs from Engine.Prefab stay out of the scene; only their copies join it.
 */
using System.Collections.Generic;
using Cainos.PixelArtTopDown_Basic;
using Pathfinding;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes from the project's scripts, joined as the Unity scenes join them.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        LayerMask.names = new[] { "Default", "Enemy", "Layer 1", "Layer 2" };
        Engine.scenes = new System.Action[] { Game, Sample };
    }

    // Scene 0: the game.
    static void Game()
    {
        var yeenk = Place("Yeenk", 0, 0);
        yeenk.tag = "Player";
        // The body's 0.5 box touches another trigger box of size s when the centres are less than
        // (0.5 + s) / 2 apart on both axes; for the door's box of 1 at (0, 4), that happens once
        // Yeenk's y passes 3.25.
        var body = Box(yeenk, 0.5f);
        var arrow = Engine.Prefab("Arrow");
        arrow.tag = "arrow";
        arrow.AddComponent<ArrowScript>();
        arrow.AddComponent<Rigidbody2D>();
        Box(arrow, 0.2f);
        var player = yeenk.AddComponent<YeenkScript>();
        player.rb = yeenk.AddComponent<Rigidbody2D>();
        player.animator = yeenk.AddComponent<Animator>();
        player.Arrowprefab = arrow;
        var combat = yeenk.AddComponent<PlayerCombat>();
        // Place sets the world position before the parent, and the parent setter keeps it, so the
        // point stays 0.5 below Yeenk as Yeenk moves. A circle query from there reaches the
        // training enemy's box, whose top edge is at -0.95, from a radius of 0.45.
        combat.attackPoint = Place("AttackPoint", 0, -0.5f, yeenk.transform).transform;
        // NameToLayer gives 1, so the mask is 2, and OverlapCircleAll keeps only boxes whose layer
        // bit is set in it, which are the enemies.
        combat.enemyLayers = 1 << LayerMask.NameToLayer("Enemy");
        var health = yeenk.AddComponent<Health>();
        health.playerCollider = body;
        health.gameOverText = Text("GameOverText");
        yeenk.AddComponent<YeenkHitbox>();

        var camera = Place("Main Camera", 0, 0);
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<CameraScript>().Yeenk = yeenk.transform;
        Place("Minimap", 0, 0).AddComponent<MinimapScript>().Camera = camera.transform;
        var bar = Place("HealthBar", 0, 0).AddComponent<Healthbar>();
        bar.playerHeatlh = health;
        bar.totalhealthBar = Place("Total", 0, 0, bar.transform).AddComponent<Image>();
        bar.currenthealthBar = Place("Current", 0, 0, bar.transform).AddComponent<Image>();

        var tutorial = Place("Tutorial", 0, 0).AddComponent<TutorialScript>();
        tutorial.WelcomeText = Text("WelcomeText");
        // The object names differ from the field names, but all end in Text, as Program.Status's
        // list of shown texts needs.
        tutorial.FowardText = Text("ForwardText");
        tutorial.BackwardsText = Text("BackText");
        tutorial.LeftText = Text("LeftText");
        tutorial.RightText = Text("RightText");
        tutorial.hitText = Text("SwordText");
        tutorial.ShootText = Text("BowText");
        Place("Barrier", 0, 3).AddComponent<barrierScript>();
        var door = Place("Door", 0, 4);
        Box(door, 1);
        // Only copies of OpenDoor enter the scene, and Program.Status looks for the name
        // OpenDoor(Clone).
        door.AddComponent<doorOpen>().openDoor = Engine.Prefab("OpenDoor").transform;
        var inside = Place("DoorTrigger", 0, 5.5f);
        Box(inside, 1);
        inside.AddComponent<CollideScript>();

        // With a null target, the training enemy's AIPath leaves it where it is.
        AddEnemy("TrainingEnemy", 0, -1.2f, null);
        AddEnemy("Enemy", 8, 8, yeenk.transform);

        var altarText = Text("AlterText");
        var altar = Place("Altar", -4, 0);
        Box(altar, 1);
        altar.AddComponent<Alter>().AlterText = altarText;
        var path = Place("Path", -6, 0);
        Box(path, 1);
        path.AddComponent<PathScript>().AlterText = altarText;
        Place("Tree", -8, 0).AddComponent<DestroyTreeScript>();

        var winAltarText = Text("WinAlterText");
        var winAltar = Place("WinAltar", 4, -4);
        Box(winAltar, 1);
        winAltar.AddComponent<WinAlterScript>().WinAlterText = winAltarText;
        var winPath = Place("WinPath", 6, -4);
        Box(winPath, 1);
        winPath.AddComponent<WinPathScript>().WinAlterText = winAltarText;
        Place("WinTree", 8, -4).AddComponent<WinTreeDestroy>();
        var win = Place("WinSpot", 10, -4);
        Box(win, 1);
        win.AddComponent<WinScript>().winText = Text("WinText");
        Place("Glow", 10, -4, win.transform).AddComponent<SpriteRenderer>();

        Place("RestartButton", 0, 0).AddComponent<Restart>();
        Place("ExitButton", 0, 0).AddComponent<ExitScript>();
        Place("Boss", 0, 0).AddComponent<BossScript>();
    }

    // Scene 1: the tile set's sample.
    static void Sample()
    {
        var player = Place("Player", 0, 0);
        player.tag = "Player";
        player.layer = LayerMask.NameToLayer("Layer 1");
        player.AddComponent<SpriteRenderer>().sortingLayerName = "Layer 1";
        Place("Shadow", 0, 0, player.transform).AddComponent<SpriteRenderer>().sortingLayerName = "Layer 1";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        // The player's box is solid, yet it still touches the stairs and the altar, because a
        // touching pair needs only one trigger box and one Rigidbody2D.
        Box(player, 0.5f).isTrigger = false;
        player.AddComponent<TopDownCharacterController>().speed = 3;

        var camera = Place("Main Camera", 0, 0);
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<CameraFollow>().target = player.transform;

        var stairs = Place("Stairs", 3, 0);
        // The stairs' box meets the player's once the player's x passes 2.25, since (1 + 0.5) / 2
        // = 0.75.
        Box(stairs, 1);
        var layer = stairs.AddComponent<LayerTrigger>();
        layer.layer = "Layer 2";
        layer.sortingLayer = "Layer 2";

        var altar = Place("Altar", -3, 0);
        Box(altar, 1);
        var props = altar.AddComponent<PropsAltar>();
        props.lerpSpeed = 3;
        // Given in world coordinates, the runes sit 0.5 either side of the altar as its children.
        // Program.Status reads the alpha of the first rune.
        props.runes = new List<SpriteRenderer>
        {
            Place("Rune", -3.5f, 0, altar.transform).AddComponent<SpriteRenderer>(),
            Place("Rune", -2.5f, 0, altar.transform).AddComponent<SpriteRenderer>()
        };

        var sprite = Place("Sprite", 0, -3);
        sprite.AddComponent<SpriteRenderer>();
        var colours = sprite.AddComponent<SpriteColorAnimation>();
        colours.time = 2;
        // Red at time 0 fades to blue at time 1, so Evaluate(0.5) gives RGBA(0.5, 0, 0.5, 1).
        colours.gradient = new Gradient
        {
            colorKeys = new[] { new GradientColorKey(new Color(1, 0, 0, 1), 0), new GradientColorKey(new Color(0, 0, 1, 1), 1) }
        };
    }

    static GameObject Place(string name, float x, float y, Transform parent = null)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        go.transform.parent = parent;
        return go;
    }

    // UI texts start hidden; their scripts show them.
    static GameObject Text(string name)
    {
        var text = new GameObject(name);
        text.SetActive(false);
        return text;
    }

    static BoxCollider2D Box(GameObject go, float size)
    {
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(size, size);
        // Boxes are triggers by default; a caller that needs a solid one clears isTrigger, as
        // Sample does for the player.
        box.isTrigger = true;
        return box;
    }

    static void AddEnemy(string name, float x, float y, Transform target)
    {
        var go = Place(name, x, y);
        go.tag = "Enemy";
        go.layer = LayerMask.NameToLayer("Enemy");
        Box(go, 0.5f);
        var animator = go.AddComponent<Animator>();
        var path = go.AddComponent<AIPath>();
        path.target = target;
        // Enemy and EnemyGFX share the one Animator. The enemy's 0.5 box on layer 1 is what combat
        // circle queries find.
        go.AddComponent<Enemy>().animator = animator;
        var graphics = go.AddComponent<EnemyGFX>();
        graphics.animator = animator;
        graphics.aiPath = path;
    }
}
