using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class PlayerTests : Scene
{
    static void Press(float x, float y)
    {
        Engine.mousePosition = new Vector3(x, y, 0);
        Engine.mouseButtonDown = true;
        Engine.RunFrame();
    }

    static void Release(float x, float y)
    {
        Engine.mousePosition = new Vector3(x, y, 0);
        Engine.mouseButtonUp = true;
        Engine.RunFrame();
    }

    static LineRenderer[] AimLines()
    {
        return Engine.Objects.Select(o => o.GetComponent<LineRenderer>()).Where(l => l != null).ToArray();
    }

    static void Land(JumpNewMouse jump, float speed)
    {
        Engine.Collide("OnCollisionEnter2D", jump.GetComponent<Collider2D>(), Body("Ground"), new Vector2(0, speed));
    }

    [Fact]
    public void DragLaunchesThePlayerWithAnAimLineUntilItLands()
    {
        var level = new Level();
        JumpNewMouse jump = level.Jumper(jumpHeight: 5);
        Engine.RunFrame();

        Press(500, 400);
        Engine.mousePosition = new Vector3(470, 360, 0);
        Engine.RunFrame();
        LineRenderer aim = Assert.Single(AimLines());
        // The drag so far is (470 - 500, 360 - 400) = (-30, -40); divided by 100 it gives the aim
        // point (-0.3, -0.4), with z at 10.
        Assert.Equal(new Vector3(-0.3f, -0.4f, 10), aim.GetPosition(0));
        Release(470, 360);
        Engine.RunFrame();

        // The drag reversed is (30, 40), of length 50, under the limit of 100, so it is only
        // multiplied by jumpHeight 5, giving (150, 200).
        Assert.Equal(new Vector2(150, 200), jump.GetComponent<Rigidbody2D>().totalForce);
        Assert.True(jump.isJumping);
        Assert.Empty(AimLines());
        // A landing at speed 3 ends the jump and plays the landing clip.
        Land(jump, 3);
        Assert.False(jump.isJumping);
        Assert.Contains(jump.ladowanie, level.sound.played);
    }

    [Fact]
    public void LongDragIsScaledToJumpMax()
    {
        JumpNewMouse jump = new Level().Jumper(jumpHeight: 2);
        Engine.RunFrame();

        Press(400, 500);
        Release(100, 100);

        // Drag (300, 400) is 500 long, over the limit of 100, so it is cut to (60, 80), then
        // doubled by jumpHeight 2 to (120, 160).
        Assert.Equal(new Vector2(120, 160), jump.GetComponent<Rigidbody2D>().totalForce);
    }

    [Fact]
    public void NoSecondJumpBeforeGroundAndSoftLandingsAreSilent()
    {
        var level = new Level();
        JumpNewMouse jump = level.Jumper(jumpHeight: 1);
        Rigidbody2D body = jump.GetComponent<Rigidbody2D>();
        Engine.RunFrame();
        Press(100, 100);
        Release(100, 50);

        Press(100, 100);
        Release(100, 50);
        // The total is still the first (0, 50), so the press before landing was ignored.
        Assert.Equal(new Vector2(0, 50), body.totalForce);

        Land(jump, 0.5f);
        // A landing at speed 0.5 plays nothing, yet it still allows the next jump, which brings
        // the total to (0, 100).
        Assert.Empty(level.sound.played);
        Press(100, 100);
        Release(100, 50);
        Assert.Equal(new Vector2(0, 100), body.totalForce);
    }

    [Fact]
    public void PowerJumpLastsFiveHundredFramesThenFallsBackToTheSuperJumpLimit()
    {
        var level = new Level();
        JumpNewMouse jump = level.Jumper();
        Engine.RunFrame();
        Assert.Equal(100, jump.jumpMax);

        // PowerJump raises the limit to 600 for 500 frames; SuperJump saved in the meantime makes
        // it fall back to 110 afterwards, not to the base 100.
        Enter(jump.GetComponent<Collider2D>(), Body("PowerJump"));
        PlayerPrefs.SetInt("SuperJump", 1);
        Engine.RunFrames(499);
        Assert.Equal(600, jump.jumpMax);
        Engine.RunFrame();

        Assert.Equal(110, jump.jumpMax);
    }

    [Fact]
    public void StarsScorePowerJumpTintsAndThePickupsGo()
    {
        var level = new Level();
        Collider2D player = level.Player();
        Player script = player.GetComponent<Player>();
        SpriteRenderer sprite = Make("Sprite").AddComponent<SpriteRenderer>();
        // A child SpriteRenderer is where the PowerJump tint appears.
        sprite.transform.parent = player.transform;
        Engine.RunFrame();

        Collider2D star = Level.Star();
        Enter(player, star);
        Enter(player, Level.Star("StarSmall"));
        // A Star gives 1000 points and a drop, as the 3000 from three Stars in ScoreTests shows,
        // so the StarSmall adds 1000 points and no drop.
        Assert.Equal(2000, level.gm.points);
        Assert.Equal(1, level.gm.waterDrop);
        // The collected Star gets its collect trigger and its collider is disabled at once.
        Assert.Equal(new[] { "zdobycieGwiazdy" }, star.GetComponent<Animator>().triggers);
        Assert.False(star.enabled);
        Assert.Equal(new[] { script.zdobycieGwiazdy, script.zdobycieGwiazdy }, level.sound.played);
        // The Star object is removed between frame 145 and 155 after pickup; comparing it with
        // null is how the test sees that.
        Engine.RunFrames(145);
        Assert.True(star != null);
        Engine.RunFrames(10);
        Assert.True(star == null);

        Collider2D power = Body("PowerJump");
        Enter(player, power);
        Assert.Equal(Color.grey, sprite.material.color);
        Assert.Contains(script.ugryzienie, level.sound.played);
        // The PowerJump pickup is gone within 499 frames, while the grey tint lasts until frame
        // 500 and then goes back to white.
        Engine.RunFrames(499);
        Assert.True(power == null);
        Assert.Equal(Color.grey, sprite.material.color);
        Engine.RunFrame();
        Assert.Equal(Color.white, sprite.material.color);
    }

    [Fact]
    public void EnergyEnemiesAndDeadlyGroundKillThePlayer()
    {
        foreach (string tag in new[] { "Energy", "Enemy", "Dead" })
        {
            Engine.Reset();
            var level = new Level();
            Collider2D player = level.Player();
            Engine.RunFrame();

            Enter(player, Body(tag));
            // Each deadly contact leaves the player alive for 20 frames and gone by 30, with dead
            // set and the scream played exactly once.
            Engine.RunFrames(20);
            Assert.True(player != null);
            Engine.RunFrames(10);

            Assert.True(level.gm.dead);
            Assert.Equal(new[] { player.GetComponent<Player>().krzyk }, level.sound.played);
            Assert.True(player == null);
        }
    }

    [Fact]
    public void LevelEndNeedsThreeDropsAndOnLevel27TheGameOver()
    {
        var level = new Level();
        Collider2D player = level.Player();
        Engine.RunFrame();
        // Two drops are not enough, so the level end does not finish the level.
        level.gm.waterDrop = 2;
        Enter(player, level.end);
        Assert.False(level.gm.finish);

        Engine.Reset(27);
        level = new Level(27);
        player = level.Player();
        Engine.RunFrame();
        // On level 27 three drops still do not finish; gameover must also be set.
        level.gm.waterDrop = 3;
        Enter(player, level.end);
        Assert.False(level.gm.finish);
        level.gm.gameover = true;
        Enter(player, level.end);
        Assert.True(level.gm.finish);
    }
}
