/*
 * Plays scene 0 through typed command lines and checks what follows: Yeenk's walking and facing,
 * the camera and minimap following, sword and bow hits on the two enemies, enemy chasing, contact
 * damage down to game over, the tutorial steps, the altars, the win spot, restart and exit. All
 * but the last test begin with Play.Load(0), which sets time scale to 1 and clears the game-over
 * flag before loading. The last test drives Program.Main through the console instead.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// What the game does, typed into scene 0 of the start.
/// </summary>
public class GameTests
{
    /// <summary>
    /// This is looked up by name on each access, so after a load or a restart it finds the new
    /// object, and it gives null once the object is gone.
    /// </summary>
    static GameObject Yeenk => Play.Find("Yeenk");
    /// <summary>
    /// This throws once TrainingEnemy is removed, because GetComponent is then called on null, so
    /// tests read it only while that enemy still stands.
    /// </summary>
    static Enemy Training => Play.Find("TrainingEnemy").GetComponent<Enemy>();

    [Fact]
    public void WalkingMovesYeenkWithFacingAndTheViewsFollow()
    {
        Play.Load(0);
        Play.Run("d 50");
        var position = Yeenk.transform.position;
        Assert.InRange(position.x, 2.4f, 2.5f);
        Assert.Equal(0, position.y);
        Assert.True(Yeenk.GetComponent<Animator>().GetBool("FacingRight"));
        var camera = Play.Find("Main Camera").transform.position;
        // The camera position is compared exactly rather than within a range, unlike the eased
        // camera that SampleTests checks.
        Assert.Equal((position.x, position.y, -10f), (camera.x, camera.y, camera.z));
        Assert.Equal(camera.x, Play.Find("Minimap").transform.position.x);

        // A single w after walking right is enough to turn the facing to up.
        Play.Run("w 1", "1");
        Assert.True(Yeenk.GetComponent<Animator>().GetBool("FacingUp"));
    }

    [Fact]
    public void SwordHurtsEnemiesInRangeAndTheSecondHitKills()
    {
        Play.Load(0);
        Play.Run("space 1");
        Assert.Equal(1, Training.currentHealth);
        Assert.True(Training.animator.GetBool("Damage"));
        // Enemy is hit by neither swing, so only TrainingEnemy is in range.
        Assert.Equal(2, Play.Find("Enemy").GetComponent<Enemy>().currentHealth);

        Play.Run("space 1");
        Assert.True(Training.animator.GetBool("isDead"));
        Assert.False(Training.GetComponent<Collider2D>().enabled);
        // A sword kill counts as finishing the tutorial, unlike the arrow kill checked further on.
        Assert.True(TutorialScript.tutorialComplete);
        // The body remains after 25 more and is gone after 5 further, so it is removed between 25
        // and 30 after the kill.
        Play.Run("25");
        Assert.NotNull(Play.Find("TrainingEnemy"));
        Play.Run("5");
        Assert.Null(Play.Find("TrainingEnemy"));
    }

    [Fact]
    public void HoldingSpaceOrERootsYeenk()
    {
        Play.Load(0);
        Play.Run("space d 20", "e d 20");
        // x stays 0 while d is held with either attack key, so attacking pins Yeenk to the spot.
        Assert.Equal(0, Yeenk.transform.position.x);
        Assert.True(Yeenk.GetComponent<Animator>().GetBool("BowAttack"));
    }

    [Fact]
    public void BowShootsOneArrowAtATimeAndArrowsKillOrVanish()
    {
        Play.Load(0);
        Play.Run("e 1", "e 1");
        // The second e adds no arrow, so a new one is not fired while one is in flight.
        var arrow = Assert.Single(GameObject.FindGameObjectsWithTag("arrow"));
        // No direction has been pressed since loading, so the first arrow flies toward negative y.
        Assert.True(arrow.GetComponent<Rigidbody2D>().velocity.y < 0);
        Play.Run("15");
        Assert.Empty(GameObject.FindGameObjectsWithTag("arrow"));
        // Within 15 the arrow has struck TrainingEnemy and gone, taking its health from 2 to 1.
        Assert.Equal(1, Training.currentHealth);

        // The second arrow's kill is caught by Enemy.Update, not TakeDamage.
        Play.Run("e 1", "15");
        Assert.True(Training.animator.GetBool("isDead"));
        // This arrow kill leaves the tutorial incomplete.
        Assert.False(TutorialScript.tutorialComplete);

        Play.Run("w 1", "e 1", "95");
        arrow = Assert.Single(GameObject.FindGameObjectsWithTag("arrow"));
        // After facing up, the next shot flies toward positive y.
        Assert.True(arrow.GetComponent<Rigidbody2D>().velocity.y > 0);
        Play.Run("10");
        Assert.Empty(GameObject.FindGameObjectsWithTag("arrow"));
    }

    [Fact]
    public void EnemiesChaseYeenkAndAnimateFromTheirVelocity()
    {
        Play.Load(0);
        Play.Run("50");
        var chaser = Play.Find("Enemy");
        // With no input, Enemy ends at equal x and y between 7.2 and 7.4, so it closes on the
        // unmoved Yeenk along the diagonal.
        Assert.InRange(chaser.transform.position.x, 7.2f, 7.4f);
        Assert.Equal(chaser.transform.position.x, chaser.transform.position.y);
        var animator = chaser.GetComponent<Animator>();
        Assert.True(animator.GetBool("isMoving"));
        Assert.True(animator.GetFloat("Horizontal") < 0 && animator.GetFloat("Vertical") < 0);
        // TrainingEnemy holds its spot and its animator stays idle.
        Assert.Equal(-1.2f, Training.transform.position.y);
        Assert.False(Training.GetComponent<Animator>().GetBool("isMoving"));
    }

    [Fact]
    public void EnemyContactsCostHealthOncePerContactUntilGameOver()
    {
        Play.Load(0);
        var health = Yeenk.GetComponent<Health>();
        Play.Run("s 20", "s 10");
        // Health starts at 5, and the extra 10 spent in contact cost nothing more, so one contact
        // takes one point.
        Assert.Equal(4, health.currentHealth);

        // After an enemy has left, YeenkHitbox hits beside Health.
        Play.Run("w 20", "s 20");
        Assert.Equal(2, health.currentHealth);
        // The health bar image's fill is checked to 3 decimal places.
        Assert.Equal(0.2f, Play.Find("Current").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);

        Play.Run("w 20", "s 20");
        Assert.Equal(0, health.currentHealth);
        Assert.True(Play.Shown("GameOverText"));
        // A third round reaches 0, shows the game-over text and stops time.
        Assert.Equal(0, Time.timeScale);
        health.TakeDamage(1);
        // Damage taken at 0 leaves health at 0 rather than below it.
        Assert.Equal(0, health.currentHealth);
        var position = Yeenk.transform.position;
        Play.Run("d 50");
        // After game over, held input no longer moves Yeenk.
        Assert.Equal(position, Yeenk.transform.position);
    }

    [Fact]
    public void TutorialStepsInOrderThenTheBarrierGoesAndTheDoorOpens()
    {
        Play.Load(0);
        Play.Run("w 70");
        Assert.NotNull(Play.Find("Door"));
        // Before the tutorial ends, walking up finds the door still closed.
        Assert.Null(Play.Find("OpenDoor(Clone)"));
        Play.Run("s 70", "100");
        Assert.True(Play.Shown("WelcomeText"));
        Play.Run("20");
        Assert.False(Play.Shown("WelcomeText"));

        // Each key moves the tutorial on only at its own step.
        foreach (var (key, next) in new[] { ("s", "ForwardText"), ("w", "BackText"), ("s", "LeftText"), ("a", "RightText"), ("d", "SwordText"), ("space", "BowText") })
        {
            Play.Run(key + " 1");
            Assert.True(Play.Shown(next));
        }
        // Every step up to space has passed, and only e finishes the tutorial.
        Assert.False(TutorialScript.tutorialComplete);
        Play.Run("e 1");
        Assert.True(TutorialScript.tutorialComplete);
        Assert.False(Play.Shown("BowText"));
        Assert.Null(Play.Find("Barrier"));

        Play.Run("w 80");
        Assert.Null(Play.Find("Door"));
        // With the barrier gone, walking up swaps Door for an OpenDoor clone.
        Assert.NotNull(Play.Find("OpenDoor(Clone)"));
        Play.Run("w 40");
        Assert.False(CollideScript.doorRender);

        // A frame of 0.3 s across the 5 s mark still brings the forward prompt.
        Play.Load(0);
        Play.Run("249");
        // The 0.3 s frame is a 0.02 s frame scaled by 15, and 249 frames reach 4.98 s, so the 5 s
        // mark falls inside this one frame.
        Time.timeScale = 15;
        Play.Run("1");
        // Time scale is restored before asserting so that nothing later runs at fifteen times
        // speed.
        Time.timeScale = 1;
        Assert.True(Play.Shown("ForwardText"));
    }

    [Fact]
    public void AltarClearsItsTreeAndItsPathHidesTheText()
    {
        Play.Load(0);
        Play.Run("a 70");
        Assert.True(Play.Shown("AlterText"));
        // Reaching the altar on the left removes Tree while AlterText shows.
        Assert.Null(Play.Find("Tree"));
        Play.Run("a 50");
        Assert.False(Play.Shown("AlterText"));
    }

    [Fact]
    public void WinAltarClearsTheWinTreeAndItsPathHidesTheText()
    {
        Play.Load(0);
        // Holding d and s together takes Yeenk diagonally to the win altar.
        Play.Run("d s 70");
        Assert.True(Play.Shown("WinAlterText"));
        Assert.Null(Play.Find("WinTree"));
        Play.Run("d 60");
        Assert.False(Play.Shown("WinAlterText"));
    }

    [Fact]
    public void WinSpotShowsTheWinTextAndStopsTime()
    {
        Play.Load(0);
        Play.Run("d s 70", "d 130");
        Assert.True(Play.Shown("WinText"));
        Assert.True(Play.Find("WinSpot").GetComponent<WinScript>().glowOn);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void RestartBuildsTheSceneAgainWithFlagsAndTimeReset()
    {
        Play.Load(0);
        // The moves reach the altar, come back, then make three contact rounds, so both static
        // flags end up set.
        Play.Run("a 70", "d 70", "s 20", "w 20", "s 20", "w 20", "s 20");
        Assert.True(Health.gameOver && Alter.AlterOn);

        // This test does not call Play.Load again, so the restart command alone must clear the
        // flags and time scale.
        Play.Run("click restart");
        Assert.False(Health.gameOver || Alter.AlterOn);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(5, Yeenk.GetComponent<Health>().currentHealth);
        Assert.True(Play.Shown("WelcomeText"));
        Assert.False(Play.Shown("GameOverText") || Play.Shown("AlterText"));
        Assert.NotNull(Play.Find("Tree"));
        Play.Run("d 50");
        // The same range as the first test shows that Yeenk starts again from the same spot.
        Assert.InRange(Yeenk.transform.position.x, 2.4f, 2.5f);
    }

    [Fact]
    public void ExitEndsTheStart()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Exit is clicked before the line d 50 is read.
        Console.SetIn(new StringReader("click exit\nd 50\n"));
        Console.SetOut(output);
        try
        {
            Program.Main(new string[0]);
        }
        finally
        {
            // Output is restored in finally so that it returns to the console even if Main throws.
            Console.SetOut(console);
        }
        var lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal("exitgame", lines[0]);
        Assert.Single(lines, l => l.StartsWith("t "));
    }
}
