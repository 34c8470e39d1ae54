using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests : Scene
{
    /// <summary>
    /// The main menu: its own Canvas and MenuUI, after the first frame.
    /// </summary>
    static MenuUI Menu()
    {
        GameObject menu = Make("Menu");
        menu.AddComponent<Canvas>();
        MenuUI ui = menu.AddComponent<MenuUI>();
        Engine.Wire(ui);
        Engine.RunFrame();
        return ui;
    }

    static T Field<T>(MenuUI ui, string name)
    {
        // GetField(name) finds only public fields; a renamed, non-public or property member yields
        // null and GetValue then throws.
        return (T)typeof(MenuUI).GetField(name).GetValue(ui);
    }

    [Fact]
    public void IntroOpensTheMenuAfterFiveSecondsOfGameTime()
    {
        Script<Intro>();

        // Scene 1 must load after frame 245 and by frame 255, the window the test allows for five
        // seconds of game time.
        Engine.RunFrames(245);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Engine.RunFrames(10);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MenuShowsEachLevelsSavedProgress()
    {
        // Level n gets n*100 points and n%4 stars, with no StarsLevel key at all for multiples of
        // 4 so it reads as 0, and it is unlocked when n is odd.
        for (int n = 1; n <= 27; n++)
        {
            PlayerPrefs.SetInt("pointsLevel" + n, n * 100);
            if (n % 4 != 0)
            {
                PlayerPrefs.SetInt("StarsLevel" + n, n % 4);
            }
            PlayerPrefs.SetInt("Unlock" + n, n % 2);
        }

        MenuUI ui = Menu();

        for (int n = 1; n <= 27; n++)
        {
            Assert.Equal(" " + n * 100 + " ", Field<Text>(ui, "pointTextLVL_" + n).text);
            for (int star = 1; star <= 3; star++)
            {
                // Star image k shows only when k is at most the saved stars, so level 4 shows none
                // and level 3 shows all three.
                Assert.Equal(star <= n % 4, Field<Image>(ui, "StarImg" + star + "_lvl_" + n).enabled);
            }
            // Only levels 2 to 27 are checked for the pipe and level images, which show when the
            // level's Unlock value is 1.
            if (n > 1)
            {
                Assert.Equal(n % 2 == 1, Field<Image>(ui, "Rura" + n).enabled);
                Assert.Equal(n % 2 == 1, Field<Image>(ui, "LvL" + n).enabled);
            }
        }
        // 100 * (1 + 2 + ... + 27) = 100 * 378 = 37800.
        Assert.Equal(" 37800 ", ui.totalPointsTXT.text);
        Assert.Equal(" 11 ", ui.ProcentTXT.text);
        // The menu starts with every overlay hidden and time stopped.
        Assert.False(ui.quitMenu.enabled || ui.episodesSelect.enabled || ui.loading.enabled || ui.info.enabled || ui.menuReklamy.enabled);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void MenuButtonsSwitchScreensQuitAndOpenPages()
    {
        MenuUI ui = Menu();
        Canvas main = ui.GetComponent<Canvas>();

        ui.PrzyciskStart();
        Assert.True(ui.episodesSelect.enabled);
        Assert.False(main.enabled);
        ui.PrzyciskBackToMenu();
        Assert.False(ui.episodesSelect.enabled);
        Assert.True(main.enabled);
        ui.PrzyciskInfo();
        Assert.True(ui.info.enabled);
        Assert.False(main.enabled);
        ui.PrzyciskReklamy();
        Assert.True(ui.menuReklamy.enabled);
        // Going back to episode select leaves the info screen open; only the return to the menu
        // closes everything.
        ui.PrzyciskBackEpisodes();
        Assert.True(ui.episodesSelect.enabled);
        Assert.True(ui.info.enabled);
        ui.PrzyciskBackToMenu();
        Assert.False(ui.info.enabled || ui.menuReklamy.enabled || ui.episodesSelect.enabled);

        ui.PrzyciskWyjscie();
        Assert.True(ui.quitMenu.enabled);
        // While the quit dialog is up, Start and Exit are disabled until the player answers.
        Assert.False(ui.btnStart.enabled || ui.btnExit.enabled);
        ui.PrzyciskNieWychodz();
        Assert.False(ui.quitMenu.enabled);
        Assert.True(ui.btnStart.enabled && ui.btnExit.enabled);
        Assert.False(Application.quitRequested);
        ui.PrzyciskTakWyjdz();
        Assert.True(Application.quitRequested);

        ui.PrzyciskFacebook();
        Assert.Equal("https://www.facebook.com/example.game", Application.openedURL);
        ui.PrzyciskPrivacy();
        Assert.Equal("http://www.game-site.example/policy.html", Application.openedURL);
        ui.PrzyciskGalbefen();
        Assert.Equal("http://www.game-site.example", Application.openedURL);
    }

    [Fact]
    public void EachLevelButtonLoadsItsSceneAndLetsTimeRun()
    {
        // A fresh menu on each pass stops time again before the next button is tried.
        for (int n = 1; n <= 27; n++)
        {
            MenuUI ui = Menu();
            Assert.Equal(0f, Time.timeScale);

            // Buttons PrzyciskLevel1 to PrzyciskLevel27 are found by name; a missing one makes
            // GetMethod return null and the call throw.
            typeof(MenuUI).GetMethod("PrzyciskLevel" + n).Invoke(ui, null);
            Assert.True(ui.loading.enabled);
            Engine.RunFrame();

            // Level 1's button opens scene 29, and each other level n opens scene n.
            Assert.Equal(n == 1 ? 29 : n, SceneManager.GetActiveScene().buildIndex);
            Assert.Equal(1f, Time.timeScale);
        }
    }

    [Fact]
    public void HigherJumpButtonGreysOutOnceSuperJumpIsSaved()
    {
        MenuUI ui = Menu();
        Assert.True(ui.btnHigherJump.interactable);

        // Saving SuperJump after start-up greys the button out on the next frame.
        PlayerPrefs.SetInt("SuperJump", 1);
        Engine.RunFrame();

        Assert.False(ui.btnHigherJump.interactable);
    }
}
