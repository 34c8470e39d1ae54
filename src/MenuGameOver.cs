/*
 * Game-over menu. On start it freezes time and mutes music or sound when the "music" or "sound"
 * preference is 1; its two button handlers reload the current scene or load scene 0 and restore
 * normal time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuGameOver : MonoBehaviour
{
    public Canvas GameOverMenu;
    public Button btnReplay;
    public Button btnLevelSelect;

    int sound, music;

    AudioSource GameSound, GameMusic;

    // Use this for initialization
    void Start()
    {
        GameOverMenu = GameOverMenu.GetComponent<Canvas>();
        GameSound = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
        GameMusic = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>();
        Time.timeScale = 0;

        music = PlayerPrefs.GetInt("music", 0);
        sound = PlayerPrefs.GetInt("sound", 0);

        if (music == 1)
        {
            GameMusic.mute = true;
        }
        if (sound == 1)
        {
            GameSound.mute = true;
        }

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void PrzyciskLReplay()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // Time scale carries across scene loads, so without this the next scene would start
        // frozen.
        Time.timeScale = 1;
    }

    public void PrzyciskLevelSelect()
    {
        SceneManager.LoadScene(0);
        Time.timeScale = 1;
    }
}
