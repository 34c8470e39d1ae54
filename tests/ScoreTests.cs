/*
 * Tests how the level end scores a run through ScoreLevel1 on the LevelEnd trigger. A contact from
 * a Player-tagged object carrying three drops turns points into stars against the three thresholds
 * and saves a new best score and its stars. It also unlocks the next level, even when the best is
 * only matched. Any other tag, or fewer drops, changes nothing.
 */
using UnityEngine;
using Xunit;
using static Host;

public class ScoreTests : Scene
{
    [Fact]
    public void PlayerWithThreeDropsFinishesTheLevelAndSavesItsBest()
    {
        var level = new Level(4, star1: 1000, star2: 2000, star3: 2500);
        Collider2D player = level.Player();
        Engine.RunFrame();
        Level.CollectThreeStars(player);

        Enter(player, level.end);
        Engine.RunFrame();

        Assert.True(level.gm.finish);
        Assert.Equal(3, level.gm.stars);
        Assert.True(level.gm.HiScore);
        Assert.Equal(3000, PlayerPrefs.GetInt("pointsLevel4"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarsLevel4"));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock5"));
    }

    [Fact]
    public void StarsNeedPointsAboveEachThreshold()
    {
        var level = new Level(2, star1: 1000, star2: 2000, star3: 3000);
        // A bare Player-tagged trigger is enough; the level end does not need a Player script to
        // score.
        Collider2D player = Body("Player");
        Engine.RunFrame();
        level.gm.waterDrop = 3;

        // A star needs points strictly above its threshold: 1000 gives 0, 1001 gives 1, 2000 still
        // 1, and 3001 gives 3.
        foreach ((int points, int stars) in new[] { (1000, 0), (1001, 1), (2000, 1), (2001, 2), (3000, 2), (3001, 3) })
        {
            level.gm.points = points;
            // Points rise on every pass, so each entry is a new best and rewrites the saved stars;
            // the last best, 3001, stays saved.
            Enter(player, level.end);
            Assert.Equal(stars, level.gm.stars);
            Assert.Equal(stars, PlayerPrefs.GetInt("StarsLevel2"));
        }
        Assert.Equal(3001, PlayerPrefs.GetInt("pointsLevel2"));
    }

    [Fact]
    public void ScoreEqualToTheBestSavesNothingButStillUnlocks()
    {
        PlayerPrefs.SetInt("pointsLevel6", 2500);
        PlayerPrefs.SetInt("StarsLevel6", 1);
        var level = new Level(6);
        Collider2D player = Body("Player");
        Engine.RunFrame();
        level.gm.waterDrop = 3;
        level.gm.points = 2500;

        // Matching the saved 2500 is not a new best: the stars are still counted as 2, above 1000
        // and 2000, but StarsLevel6 keeps its 1 while level 7 unlocks anyway.
        Enter(player, level.end);

        Assert.False(level.gm.HiScore);
        Assert.Equal(2, level.gm.stars);
        Assert.Equal(1, PlayerPrefs.GetInt("StarsLevel6"));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock7"));
    }

    [Fact]
    public void LevelEndIgnoresFewerThanThreeDropsAndOtherTags()
    {
        var level = new Level(3);
        Collider2D player = Body("Player");
        Engine.RunFrame();
        level.gm.points = 5000;
        level.gm.waterDrop = 2;

        Enter(player, level.end);
        level.gm.waterDrop = 3;
        // With three drops set, a Box contact is still ignored, so nothing is saved or unlocked.
        Enter(Body("Box"), level.end);

        Assert.Equal(0, level.gm.stars);
        Assert.False(level.gm.HiScore);
        Assert.Equal(0, PlayerPrefs.GetInt("pointsLevel3"));
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock4"));
    }
}
