/*
 * Runs the in-level HUD. Each frame it reads GameMaster's waterDrop, finish, dead, stars and
 * HiScore fields to show drop icons and the completed or failed end screen. Start must run before
 * Update or any button handler, because it finds the tagged GameMaster, level-end and audio
 * objects and applies the saved mute settings. The button handlers open and close the pause menu
 * and help canvas, pause or resume time through Time.timeScale, and toggle mute flags stored in
 * PlayerPrefs. They also reload or switch scenes, and every fourth scene change tries to show an
 * ad.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuHUD : MonoBehaviour
{
    public Canvas hudMenu;
    public Canvas smallMenu;
    public Canvas LevelCompleted;
    public Canvas LevelFailed;
    public Canvas loading;
    public Canvas Help;

    public Button btnOptions;

    public Button btnBackToGame;
    public Button btnReplay;
    public Button btnLevelSelect;
    public Button btnNextLevel;

    public Button btnMusicON;
    public Button btnSoundON;

    public Button btnHelp;
    public Button btnShareFb;

    public Image StarImage1;
    public Image StarImage2;
    public Image StarImage3;

    public Image Drop1;
    public Image Drop2;
    public Image Drop3;
    public Text GO;

    public Image HiScoreImage;

    /// <summary>
    /// These hold the saved mute flags: 1 means muted, and 0 means audible, which is also the
    /// default when no key is stored. The toggle buttons only ever switch between these two values.
    /// </summary>
    private int sound;
    private int music;

    private AudioSource GameSound;
    private AudioSource GameMusic;

    private AudioSource EndMusicCompleted;
    private AudioSource EndMusicFailed;
    // Each end jingle starts once, on the first frame of its end screen.
    private bool completedMusicPlayed, failedMusicPlayed;

    public Sprite spriteMusicOFF;
    public Sprite spriteMusicON;

    public Sprite spriteSoundOFF;
    public Sprite spriteSoundON;

    private GameMaster gm;

    public AudioClip LevelCompletedMusic;
    public AudioClip LevelFailedMusic;

    private ScoreLevel1 end;
    public Text LevelNumber;
    public Text LevelNumberComp;
    public Text LevelNumberFail;

    /// <summary>
    /// This copies the persisted ad counter and is re-read from PlayerPrefs on each WyswietlReklame
    /// call, so its count carries across scenes only through the stored key.
    /// </summary>
    public int Licznik;

    void Start()
    {
        hudMenu = hudMenu.GetComponent<Canvas>();
        smallMenu = smallMenu.GetComponent<Canvas>();
        LevelCompleted = LevelCompleted.GetComponent<Canvas>();
        loading = loading.GetComponent<Canvas>();

        // The tagged objects must already be in the scene, because GetComponent is called directly
        // on each lookup result.
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
        end = GameObject.FindGameObjectWithTag("LevelEnd").GetComponent<ScoreLevel1>();

        GameSound = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
        GameMusic = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>();

        EndMusicCompleted = GameObject.FindGameObjectWithTag("EndMusicCompleted").GetComponent<AudioSource>();
        EndMusicFailed = GameObject.FindGameObjectWithTag("EndMusicFailed").GetComponent<AudioSource>();

        hudMenu.enabled = true;
        Drop1.enabled = false;
        Drop2.enabled = false;
        Drop3.enabled = false;
        GO.enabled = false;

        smallMenu.enabled = false;
        LevelCompleted.enabled = false;
        LevelFailed.enabled = false;
        loading.enabled = false;
        Help.enabled = false;

        // timeScale is global and stays in effect across scene loads, so a pause or end screen in
        // the previous scene could otherwise leave this one frozen.
        Time.timeScale = 1.0f;

        //Wczytanie muzyki i dzwiekow
        music = PlayerPrefs.GetInt("music", 0);
        sound = PlayerPrefs.GetInt("sound", 0);
        
        // A flag of 1 mutes the level music and both end-jingle sources, matching what
        // PrzyciskMusicON does when it turns music off.
        if (music==1)
        {
            GameMusic.mute = true;
            EndMusicCompleted.mute = true;
            EndMusicFailed.mute = true;
        }
        if (sound==1)
        {
            GameSound.mute = true;
        }

        LevelNumber.text = " " + end.levelNumber + " ";
        LevelNumberComp.text = " " + end.levelNumber + " ";
        LevelNumberFail.text = " " + end.levelNumber + " ";

        Advertisement.Initialize("YOUR_GAME_ID", true);
    }

    void Update()
    {
        //Wyswietlanie kropel za wygranie levelu
        if (gm.waterDrop == 3)
        {
            // Update switches these images on but never off, so they add up over time: going
            // through 1, then 2, then 3 drops leaves Drop1, Drop2, Drop3 and GO all enabled.
            Drop3.enabled = true;
            GO.enabled = true;
        }
        else if (gm.waterDrop == 2)
        {
            Drop1.enabled = true;
            Drop2.enabled = true;
        }
        else if (gm.waterDrop == 1)
        {
            Drop1.enabled = true;
        }

        //Wyświetlanie se level completed
        if (gm.finish)
        {
            // If finish and dead are both true in the same frame, the dead block below runs
            // afterwards and leaves the failed screen showing instead.
            LevelCompleted.enabled = true;
            LevelFailed.enabled = false;

            // This mutes only the level music, so the jingle on its own source is still heard
            // unless Start muted that source from the saved setting.
            GameMusic.mute = true;
            if (!completedMusicPlayed)
            {
                EndMusicCompleted.PlayOneShot(LevelCompletedMusic, 0.3f);
                completedMusicPlayed = true;
            }

            loading.enabled = false;
            // timeScale 0 stops time-based motion, but Update keeps running, so this block repeats
            // every frame while finish stays true.
            Time.timeScale = 0.0f;

            btnOptions.enabled = false;

            // The stars and high-score badge are hidden first and then re-enabled from the count.
            // For example, stars == 2 shows StarImage1 and StarImage2, while a count outside 1 to
            // 3 shows none.
            StarImage1.enabled = false;
            StarImage2.enabled = false;
            StarImage3.enabled = false;

            HiScoreImage.enabled = false;

            if (gm.stars == 1)
            {
                StarImage1.enabled = true;
            }
            if (gm.stars == 2)
            {
                StarImage2.enabled = true;
                StarImage1.enabled = true;
            }
            if (gm.stars == 3)
            {
                StarImage3.enabled = true;
                StarImage2.enabled = true;
                StarImage1.enabled = true;
            }

            if(gm.HiScore)
            {
                HiScoreImage.enabled = true;
            }


        }
        //Wyświetlanie ekranu za przegrany level
        if (gm.dead)
        {
            LevelCompleted.enabled = false;
            LevelFailed.enabled = true;

            GameMusic.mute = true;
            if (!failedMusicPlayed)
            {
                EndMusicFailed.PlayOneShot(LevelFailedMusic, 0.3f);
                failedMusicPlayed = true;
            }

            loading.enabled = false;
            Time.timeScale = 0.0f;

            btnOptions.enabled = false;
        }
    }

    /// <summary>
    /// The toggle sprites are set from the stored flags here, because otherwise they change only
    /// when their buttons are pressed.
    /// </summary>
    public void PrzyciskOptions()
    {
        smallMenu.enabled = true;

        btnOptions.enabled = false;

        if (music == 1)
        {
            btnMusicON.image.sprite = spriteMusicOFF;
        }
        else
        {
            btnMusicON.image.sprite = spriteMusicON;
        }

        if (sound == 1)
        {
            btnSoundON.image.sprite = spriteSoundOFF;
        }
        else
        {
            btnSoundON.image.sprite = spriteSoundON;
        }

        Time.timeScale = 0.0f;
    }
    public void PrzyciskBackToGame()
    {
        smallMenu.enabled = false;

        btnOptions.enabled = true;
        Help.enabled = false;

        Time.timeScale = 1.0f;
    }

    public void PrzyciskLReplay()
    {
        Help.enabled = false;
        WyswietlReklame();
        // LoadScene does not finish inside this call, so the timeScale reset after it still runs.
        // Start in the reloaded scene also sets timeScale back to 1.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Time.timeScale = 1.0f;
    }

    public void WyswietlReklame()
    {
        // Worked example: a stored value of 3 becomes 4 here, which exceeds 3, so an ad is tried
        // and the stored value goes back to 0. Stored values 0, 1 and 2 just count up.
        Licznik = PlayerPrefs.GetInt("LicznikReklam", 0);
        Licznik += 1;
        if(Licznik>3)
        {
            if (Advertisement.IsReady())
            { 
                Advertisement.Show();
            }
            // The counter resets even when no ad is ready, so a missed ad waits another four calls
            // instead of retrying on the next one.
            PlayerPrefs.SetInt("LicznikReklam", 0);
        }
        else
        {
            PlayerPrefs.SetInt("LicznikReklam", Licznik);
        }
    }

    public void PrzyciskLevelSelect()
    {
        Help.enabled = false;
        loading.enabled = true;
        WyswietlReklame();
        SceneManager.LoadScene(0);
        Time.timeScale = 1.0f;
    }

    public void PrzyciskNextLevel()
    {
        loading.enabled = true;
        WyswietlReklame();
        // The next level is taken to be the scene that follows the current one in build order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

        Time.timeScale = 1.0f;
    }

    public void PrzyciskHelp()
    {
        if(Help.enabled==false)
        {
            Help.enabled = true;
        }
        else
        {
            Help.enabled = false;
        }
    }

    public void PrzyciskSoundON()
    {
        Help.enabled = false;
        if (sound == 0)
        {
            // The choice is saved before the source is changed, so Start in later scenes applies
            // the same setting.
            PlayerPrefs.SetInt("sound", 1);
            sound = 1;
            GameSound.mute = true;
            btnSoundON.image.sprite = spriteSoundOFF;
        }
        else
        {
            PlayerPrefs.SetInt("sound", 0);
            sound = 0;
            GameSound.mute = false;
            btnSoundON.image.sprite = spriteSoundON;
        }
    }

    public void PrzyciskMusicON()
    {
        Help.enabled = false;
        if (music == 0)
        {
            // Turning music off also mutes both end-jingle sources, so a later end screen stays
            // silent.
            PlayerPrefs.SetInt("music", 1);
            music = 1;

            GameMusic.mute = true;
            EndMusicCompleted.mute = true;
            EndMusicFailed.mute = true;

            btnMusicON.image.sprite = spriteMusicOFF;

        }
        else
        {
            PlayerPrefs.SetInt("music", 0);
            music = 0;

            GameMusic.mute = false;
            EndMusicCompleted.mute = false;
            EndMusicFailed.mute = false;

            btnMusicON.image.sprite = spriteMusicON;
        }

    }
}
