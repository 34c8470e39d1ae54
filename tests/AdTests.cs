using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class AdTests : Scene
{
    /// <summary>
    /// An AdManager in a level, after its Awake and Start.
    /// </summary>
    static AdManager Ads(int levelNumber = 1)
    {
        new Level(levelNumber);
        AdManager ads = Host.Make("AdManager").AddComponent<AdManager>();
        Engine.RunFrame();
        return ads;
    }

    [Fact]
    public void FinishedSuperJumpAdRaisesTheJumpLimitOfTheNextLevel()
    {
        AdManager ads = Ads();
        Assert.True(Advertisement.isInitialized);
        // A nonzero counter lets the test see the finished ad reset it to zero.
        PlayerPrefs.SetInt("LicznikReklam", 2);

        ads.ShowAd();

        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("SuperJump"));
        Assert.Equal(0, PlayerPrefs.GetInt("LicznikReklam"));
        Engine.RunFrame();
        Assert.Equal(1f, Time.timeScale);

        SceneManager.LoadScene(2);
        Engine.RunFrame();
        // The next level's player reads the saved SuperJump on its first frame, so its limit is
        // 110 rather than the base 100 that PlayerTests sees.
        JumpNewMouse jump = new Level(2).Jumper();
        Engine.RunFrame();
        Assert.Equal(110, jump.jumpMax);
    }

    [Fact]
    public void FinishedSkipAdUnlocksAndLoadsTheNextLevel()
    {
        // Starting in scene 7 means the skip reward should save Unlock8 and load scene 8.
        Engine.Reset(7);
        AdManager ads = Ads(7);
        PlayerPrefs.SetInt("LicznikReklam", 3);
        // Time is stopped first, so the assertion below shows that the skip reward sets it running
        // again.
        Time.timeScale = 0;

        ads.ShowAdSkip();
        Engine.RunFrame();

        Assert.Equal(1, PlayerPrefs.GetInt("Unlock8"));
        Assert.Equal(0, PlayerPrefs.GetInt("LicznikReklam"));
        Assert.Equal(8, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SkippedOrFailedAdsGiveNoReward()
    {
        foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            Engine.Reset(5);
            // The outcome is chosen before Ads runs, so every ad in this pass reports it.
            Advertisement.result = result;
            AdManager ads = Ads(5);
            PlayerPrefs.SetInt("LicznikReklam", 2);

            ads.ShowAd();
            ads.ShowAdSkip();
            Engine.RunFrame();

            // Both calls still reach Advertisement, so two ads count as shown even though neither
            // pays out.
            Assert.Equal(2, Advertisement.shownCount);
            Assert.Equal(0, PlayerPrefs.GetInt("SuperJump"));
            Assert.Equal(0, PlayerPrefs.GetInt("Unlock6"));
            Assert.Equal(2, PlayerPrefs.GetInt("LicznikReklam"));
            Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        }
    }
}
