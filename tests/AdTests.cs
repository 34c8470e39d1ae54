using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class AdTests : Scene
{
    /// <summary>
    /// An AdManager in a level, after its Awake and Start.
    /// </summary>
    static AdManager Ads()
    {
        new Level();
        AdManager ads = Make("AdManager").AddComponent<AdManager>();
        Engine.RunFrame();
        return ads;
    }

    [Fact]
    public void FinishedSuperJumpAdRaisesTheJumpLimitOfTheNextLevel()
    {
        AdManager ads = Ads();
        Assert.True(Advertisement.isInitialized);
        PlayerPrefs.SetInt("LicznikReklam", 2);

        ads.ShowAd();

        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("SuperJump"));
        Assert.Equal(0, PlayerPrefs.GetInt("LicznikReklam"));
        Engine.RunFrame();
        Assert.Equal(1f, Time.timeScale);

        SceneManager.LoadScene(2);
        Engine.RunFrame();
        JumpNewMouse jump = new Level(2).Jumper();
        Engine.RunFrame();
        Assert.Equal(110, jump.jumpMax);
    }
}
