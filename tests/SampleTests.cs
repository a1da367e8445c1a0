/*
 * Plays scene 1, the tile set's sample scene, and checks its scripts: the player's walking and
 * animator parameters, key priority and diagonal speed, the easing camera, the stairs' layer
 * switch, the altar runes' fade and a sprite's looping colour. Every test starts with
 * Play.Load(1), and Player and Animator are looked up again on each access.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The tile set's sample scripts, typed into scene 1 of the start.
/// </summary>
public class SampleTests
{
    static GameObject Player => Play.Find("Player");
    static Animator Animator => Player.GetComponent<Animator>();

    [Fact]
    public void WalkingSetsDirectionAndIsMoving()
    {
        Play.Load(1);
        Play.Run("d 50");
        Assert.InRange(Player.transform.position.x, 2.9f, 3f);
        // Walking right sets Direction to 2, and one idle step afterwards clears IsMoving.
        Assert.Equal(2, Animator.GetInteger("Direction"));
        Assert.True(Animator.GetBool("IsMoving"));
        Play.Run("1");
        Assert.False(Animator.GetBool("IsMoving"));
    }

    [Fact]
    public void KeysHavePriorityAndDiagonalsKeepTheSpeed()
    {
        Play.Load(1);
        var body = Player.GetComponent<Rigidbody2D>();
        Play.Run("a d 1");
        // With a and d held, a wins, giving velocity -3 along x and Direction 3.
        Assert.Equal((-3f, 0f, 3), (body.velocity.x, body.velocity.y, Animator.GetInteger("Direction")));
        Play.Run("w s 1");
        // With w and s held, w wins, giving +3 along y and Direction 1.
        Assert.Equal((0f, 3f, 1), (body.velocity.x, body.velocity.y, Animator.GetInteger("Direction")));
        Play.Run("d s 1");
        // The diagonal keeps a speed of 3 rather than about 4.24, split equally between +x and -y.
        Assert.Equal(3f, body.velocity.magnitude, 4);
        Assert.Equal(body.velocity.x, -body.velocity.y);
        Assert.Equal(0, Animator.GetInteger("Direction"));
    }

    [Fact]
    public void CameraEasesAfterThePlayer()
    {
        Play.Load(1);
        Play.Run("d 50");
        var camera = Play.Find("Main Camera").transform;
        // After 50 the camera trails the player by at least 0.5, and after 150 more it is within
        // 0.1 behind.
        Assert.InRange(camera.position.x, 0.5f, Player.transform.position.x - 0.5f);
        Play.Run("150");
        Assert.InRange(camera.position.x, Player.transform.position.x - 0.1f, Player.transform.position.x);
        Assert.Equal(-10, camera.position.z);
    }

    [Fact]
    public void LeavingTheStairsSwitchesLayerAndSortingLayer()
    {
        Play.Load(1);
        Play.Run("d 50");
        // The player is still on Layer 1 on the stairs, and past them both its sprite and Shadow
        // move to Layer 2.
        Assert.Equal(LayerMask.NameToLayer("Layer 1"), Player.layer);
        Play.Run("d 50");
        Assert.Equal(LayerMask.NameToLayer("Layer 2"), Player.layer);
        Assert.Equal("Layer 2", Player.GetComponent<SpriteRenderer>().sortingLayerName);
        Assert.Equal("Layer 2", Play.Find("Shadow").GetComponent<SpriteRenderer>().sortingLayerName);
    }

    [Fact]
    public void AltarRunesFadeInWhileStoodOnAndOutAfter()
    {
        Play.Load(1);
        var runes = Play.Find("Altar").GetComponentsInChildren<SpriteRenderer>();
        Play.Run("a 50", "50");
        // Each wait of 50 lets the runes fade all the way, above 0.9 while Yeenk stands on the
        // altar and below 0.1 after he leaves.
        Assert.All(runes, r => Assert.True(r.color.a > 0.9f));
        Play.Run("d 50", "50");
        Assert.All(runes, r => Assert.True(r.color.a < 0.1f));
    }

    [Fact]
    public void SpriteColourLoopsThroughItsGradient()
    {
        Play.Load(1);
        var sprite = Play.Find("Sprite").GetComponent<SpriteRenderer>();
        var wraps = 0;
        // last starts at 2, above any red a gradient gives, so the first frame never counts as a
        // wrap.
        var last = 2f;
        for (var i = 0; i < 150; i++)
        {
            Play.Run("1");
            Assert.Equal(1, sprite.color.r + sprite.color.b, 4);
            // Red falls along the gradient, so a frame where it rises marks a loop back to the
            // start, and 150 frames hold 1 to 3 such loops.
            wraps += sprite.color.r > last ? 1 : 0;
            last = sprite.color.r;
        }
        Assert.InRange(wraps, 1, 3);
    }
}
