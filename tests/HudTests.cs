/*
 * Tests the in-level screens: GameMaster's score texts, MenuHUD's drop images, end screens,
 * options menu and scene buttons, plus MenuGameOver and TipMenu. Hud builds a level whose stars
 * need 1000, 2000 and 2500 points, adds two end-music sources tagged with their own names, wires
 * the HUD and runs one frame so its start-up code has run. Each test then calls button methods
 * directly or delivers trigger contacts. It reads back the enabled flags, texts, sprites, mutes
 * and PlayerPrefs that the scripts set.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;
using static Host;

public class HudTests : Scene
{
    /// <summary>
    /// A level with its HUD, after the first frame.
    /// </summary>
    static (Level, MenuHUD) Hud(int levelNumber = 1)
    {
        // Three collected Stars score 3000 here, above all three thresholds, so every star image
        // should show at the end.
        var level = new Level(levelNumber, 1000, 2000, 2500);
        Make("EndMusicCompleted", "EndMusicCompleted").AddComponent<AudioSource>();
        Make("EndMusicFailed", "EndMusicFailed").AddComponent<AudioSource>();
        MenuHUD hud = Script<MenuHUD>();
        Engine.RunFrame();
        return (level, hud);
    }

    /// <summary>
    /// Looks up a source by tag; Hud tagged each end-music object with its own name.
    /// </summary>
    static AudioSource Tagged(string tag)
    {
        return GameObject.FindGameObjectWithTag(tag).GetComponent<AudioSource>();
    }

    [Fact]
    public void GameMasterShowsPointsAndTheSavedBestFromTheFirstFrame()
    {
        // The saved best and SuperJump must be in place before the first frame, when GameMaster
        // picks them up.
        PlayerPrefs.SetInt("pointsLevel3", 1500);
        PlayerPrefs.SetInt("SuperJump", 1);
        var level = new Level(3);

        Engine.RunFrame();

        // Score texts carry one space on each side of the number.
        Assert.Equal(" 1500 ", level.gm.highScoreText.text);
        Assert.Equal(" 1500 ", level.gm.highScoreTextLC.text);
        Assert.Equal(1, level.gm.SuperJump);
        // A change to points shows up in both texts once another frame has run.
        level.gm.points = 700;
        Engine.RunFrame();
        Assert.Equal(" 700 ", level.gm.pointText.text);
        Assert.Equal(" 700 ", level.gm.levelCompletedText.text);
    }

    [Fact]
    public void HudShowsDropsThenTheLevelCompleteScreen()
    {
        // A saved best of 1000 lies below the 3000 that three Stars score, so the HiScore image
        // should appear.
        PlayerPrefs.SetInt("pointsLevel1", 1000);
        (Level level, MenuHUD hud) = Hud();
        Collider2D player = level.Player();
        Engine.RunFrame();
        Assert.Equal(" 1 ", hud.LevelNumber.text);
        // No overlay is visible during play.
        Assert.False(hud.LevelCompleted.enabled || hud.LevelFailed.enabled || hud.smallMenu.enabled || hud.Help.enabled);

        // Each Star adds one drop, and after the frame the HUD shows one more drop image; the
        // third also brings up the GO image.
        Enter(player, Level.Star());
        Engine.RunFrame();
        Assert.True(hud.Drop1.enabled);
        Assert.False(hud.Drop2.enabled);
        Enter(player, Level.Star());
        Engine.RunFrame();
        Assert.True(hud.Drop2.enabled);
        Enter(player, Level.Star());
        Engine.RunFrame();
        Assert.True(hud.Drop3.enabled && hud.GO.enabled);

        // The end-screen checks come two frames after the contact with the level end.
        Enter(player, level.end);
        Engine.RunFrames(2);

        Assert.True(hud.LevelCompleted.enabled);
        Assert.False(hud.LevelFailed.enabled);
        Assert.True(hud.StarImage1.enabled && hud.StarImage2.enabled && hud.StarImage3.enabled);
        Assert.True(hud.HiScoreImage.enabled);
        // The completed source played exactly once, with the HUD's completed clip, while the level
        // music is muted and time stopped.
        Assert.Equal(new[] { hud.LevelCompletedMusic }, Tagged("EndMusicCompleted").played);
        Assert.True(level.music.mute);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(hud.btnOptions.enabled);
    }

    [Fact]
    public void HudShowsTheFailedScreenWhenThePlayerDies()
    {
        (Level level, MenuHUD hud) = Hud();
        Collider2D player = level.Player();
        Engine.RunFrame();

        // Two frames after the Enemy contact the failed screen already shows, well before the
        // player object is removed, which PlayerTests sees between frame 20 and 30.
        Enter(player, Body("Enemy"));
        Engine.RunFrames(2);

        Assert.True(hud.LevelFailed.enabled);
        Assert.False(hud.LevelCompleted.enabled);
        Assert.Equal(new[] { hud.LevelFailedMusic }, Tagged("EndMusicFailed").played);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void OptionsPauseHelpTogglesAndSoundAndMusicAreSaved()
    {
        (Level level, MenuHUD hud) = Hud();

        // Neither sound nor music is saved yet, so both read 0 and the buttons get their ON
        // sprites as options open and time stops.
        hud.PrzyciskOptions();
        Assert.True(hud.smallMenu.enabled);
        Assert.False(hud.btnOptions.enabled);
        Assert.Equal(0f, Time.timeScale);
        Assert.Same(hud.spriteMusicON, hud.btnMusicON.image.sprite);
        Assert.Same(hud.spriteSoundON, hud.btnSoundON.image.sprite);
        hud.PrzyciskHelp();
        Assert.True(hud.Help.enabled);
        hud.PrzyciskHelp();
        Assert.False(hud.Help.enabled);

        // Help is opened again here; the sound button then closes it.
        hud.PrzyciskHelp();
        hud.PrzyciskSoundON();
        Assert.False(hud.Help.enabled);
        // The saved flag flips, and 1 means off: the Sound source is muted and the button shows
        // its OFF sprite; a second press sets the flag back to 0 and unmutes.
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(level.sound.mute);
        Assert.Same(hud.spriteSoundOFF, hud.btnSoundON.image.sprite);
        hud.PrzyciskSoundON();
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.False(level.sound.mute);

        hud.PrzyciskMusicON();
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        // Music off mutes both end-music sources as well as the level music.
        Assert.True(level.music.mute && Tagged("EndMusicCompleted").mute && Tagged("EndMusicFailed").mute);
        Assert.Same(hud.spriteMusicOFF, hud.btnMusicON.image.sprite);

        hud.PrzyciskBackToGame();
        Assert.False(hud.smallMenu.enabled);
        Assert.True(hud.btnOptions.enabled);
        Assert.Equal(1f, Time.timeScale);
        // Reopening options rereads the saved music flag, so the OFF sprite stays.
        hud.PrzyciskOptions();
        Assert.Same(hud.spriteMusicOFF, hud.btnMusicON.image.sprite);
    }

    [Fact]
    public void SceneButtonsLoadTheirSceneAndEveryFourthShowsAnAd()
    {
        // Starting in scene 5 lets the replay be seen reloading that same scene.
        Engine.Reset(5);
        MenuHUD hud = Hud(5).Item2;

        hud.PrzyciskLReplay();
        Engine.RunFrame();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        // Every scene button adds one to LicznikReklam, which survives between Hud calls: replay
        // takes it from 0 to 1, level select to 2 and next level to 3. The fourth press finds 3,
        // shows one ad and resets the counter to 0.
        Assert.Equal(1, PlayerPrefs.GetInt("LicznikReklam"));

        hud = Hud(5).Item2;
        hud.PrzyciskLevelSelect();
        // The loading overlay shows at once, before the frame that changes scenes.
        Assert.True(hud.loading.enabled);
        Engine.RunFrame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);

        hud = Hud(0).Item2;
        Time.timeScale = 0;
        // Time was stopped first so the test can see next level set it running again.
        hud.PrzyciskNextLevel();
        Engine.RunFrame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(3, PlayerPrefs.GetInt("LicznikReklam"));
        Assert.Equal(0, Advertisement.shownCount);

        hud = Hud(1).Item2;
        hud.PrzyciskLReplay();
        Assert.Equal(1, Advertisement.shownCount);
        Assert.Equal(0, PlayerPrefs.GetInt("LicznikReklam"));
    }

    [Fact]
    public void GameOverMenuStopsTimeAppliesMutesAndLeaves()
    {
        Engine.Reset(6);
        PlayerPrefs.SetInt("music", 1);
        var level = new Level(6);
        MenuGameOver over = Script<MenuGameOver>();
        // With music saved as muted, MenuGameOver's first frame stops time and mutes only the
        // music.
        Engine.RunFrame();

        Assert.Equal(0f, Time.timeScale);
        Assert.True(level.music.mute);
        Assert.False(level.sound.mute);
        over.PrzyciskLReplay();
        // Replay lets time run at once, before the frame that loads the scene.
        Assert.Equal(1f, Time.timeScale);
        Engine.RunFrame();
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);

        new Level(6);
        over = Script<MenuGameOver>();
        Engine.RunFrame();
        over.PrzyciskLevelSelect();
        Engine.RunFrame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TipWindowShowsAtStartAndPlayHidesIt()
    {
        TipMenu tip = Script<TipMenu>();
        // The window is hidden first so the test can see TipMenu's start-up turn it on.
        tip.MenuTip.enabled = false;

        Engine.RunFrame();
        Assert.True(tip.MenuTip.enabled);
        tip.PrzyciskPlayTip();
        Assert.False(tip.MenuTip.enabled);
    }
}
