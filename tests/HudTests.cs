using UnityEngine;
using Xunit;

public class HudTests : Scene
{
    [Fact]
    public void GameMasterShowsPointsAndTheSavedBestFromTheFirstFrame()
    {
        PlayerPrefs.SetInt("pointsLevel3", 1500);
        PlayerPrefs.SetInt("SuperJump", 1);
        var level = new Level(3);
        JumpNewMouse jump = level.Jumper();

        Engine.RunFrame();

        Assert.Equal(" 1500 ", level.gm.highScoreText.text);
        Assert.Equal(" 1500 ", level.gm.highScoreTextLC.text);
        Assert.Equal(1, level.gm.SuperJump);
        Assert.Equal(110, jump.jumpMax);
        level.gm.points = 700;
        Engine.RunFrame();
        Assert.Equal(" 700 ", level.gm.pointText.text);
        Assert.Equal(" 700 ", level.gm.levelCompletedText.text);
    }
}
