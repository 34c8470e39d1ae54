using UnityEngine;
using Xunit;

public class ScoreTests : Scene
{
    [Fact]
    public void PlayerWithThreeDropsFinishesTheLevelAndSavesItsBest()
    {
        var level = new Level(4, star1: 1000, star2: 2000, star3: 2500);
        Collider2D player = level.Player();
        Engine.RunFrame();
        for (int i = 0; i < 3; i++)
        {
            Enter(player, Level.Star());
            Engine.RunFrame();
        }

        Enter(player, level.end);
        Engine.RunFrame();

        Assert.True(level.gm.finish);
        Assert.Equal(3, level.gm.stars);
        Assert.True(level.gm.HiScore);
        Assert.Equal(3000, PlayerPrefs.GetInt("pointsLevel4"));
        Assert.Equal(3, PlayerPrefs.GetInt("StarsLevel4"));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock5"));
    }
}
