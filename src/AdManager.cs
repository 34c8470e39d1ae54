/*
 * Shows rewarded video ads through Unity Ads and turns a finished view into a reward stored in
 * PlayerPrefs. Both public entry points pause game time through the WaitForAd coroutine, then show
 * the "rewardedVideo" placement only if it is ready, each with its own result callback. A finished
 * ShowAd sets the SuperJump preference, while a finished ShowAdSkip unlocks the next level, using
 * the level number of the GameMaster found in Start, and loads the next scene. Skipped or failed
 * ads only log.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class AdManager : MonoBehaviour {

    /// <summary>
    /// Found by tag in Start; UnlockLevel reads its levelNumberGM when a skip ad finishes.
    /// </summary>
    private GameMaster gm;


    /// <summary>
    /// Serialized, so the value saved on the component in the scene overrides this initializer.
    /// </summary>
    [SerializeField]
    string gameID = "YOUR_GAME_ID";

    // Use this for initialization
    void Start () {
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
    }

    private void Awake()
    {
        // Awake runs before any Start, so ads are initialized before other scripts can call
        // ShowAd; the second argument turns on Unity Ads test mode.
        Advertisement.Initialize(gameID, true);
    }

    public void ShowAd(string zone = "")
    {
        // Started before the readiness check, so time freezes even when no ad is shown; in that
        // case WaitForAd finds isShowing false after one frame and restores the old scale.
        StartCoroutine(WaitForAd());

        // czy zmienna string zone jest zerowa, czyli pusta
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        ShowOptions options = new ShowOptions();
        // This callback decides the reward; ShowAdSkip uses the same placement with a different
        // callback.
        options.resultCallback = AdCallBackHandler;

        // When the placement is not ready, nothing is shown and the callback never runs, so no
        // reward is granted.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", options);
        }
    }

    // BONUSOWY SKOK
    private void AdCallBackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // Stored rather than set on GameMaster: GameMaster re-reads this key every frame,
                // and JumpNewMouse turns a value of 1 into a drag limit of 110 instead of 100.
                PlayerPrefs.SetInt("SuperJump", 1);
                PlayerPrefs.SetInt("LicznikReklam", 0);
                Debug.Log("SuperJump");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                break;
        }
    }

    // POMIN "Level complete"
    public void ShowAdSkip(string zone = "")
    {
        StartCoroutine(WaitForAd());

        // czy zmienna string zone jest zerowa, czyli pusta
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        ShowOptions optionsSkip = new ShowOptions();
        optionsSkip.resultCallback = AdCallBackHandlerSkip;

        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", optionsSkip);
        }
    }

    private void AdCallBackHandlerSkip(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                UnlockLevel();
                PlayerPrefs.SetInt("LicznikReklam", 0);
                // Moves to the next build index, so levels are expected to sit in build order.
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
                Time.timeScale = 1;
                Debug.Log("Skipped Level");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                break;
        }
    }

    //Pause the timescale while the ad is showing
    private IEnumerator WaitForAd() {
        // Saved so the exact prior scale comes back, e.g. 1 during play or 0 if already paused.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        // Show is called after StartCoroutine returns, so this frame lets the ad start before the
        // loop tests isShowing.
        yield return null;

        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;
    }

    //Unlock for levels on Ad skip
    public void UnlockLevel()
    {
        // Level N sets the key "Unlock" plus N+1 to 1, e.g. level 5 writes Unlock6; only levels 1
        // to 27 are mapped, and any other number unlocks nothing.
        switch (gm.levelNumberGM)
        {
            case 1:
                PlayerPrefs.SetInt("Unlock2", 1);
                break;
            case 2:
                PlayerPrefs.SetInt("Unlock3", 1);
                break;
            case 3:
                PlayerPrefs.SetInt("Unlock4", 1);
                break;
            case 4:
                PlayerPrefs.SetInt("Unlock5", 1);
                break;
            case 5:
                PlayerPrefs.SetInt("Unlock6", 1);
                break;
            case 6:
                PlayerPrefs.SetInt("Unlock7", 1);
                break;
            case 7:
                PlayerPrefs.SetInt("Unlock8", 1);
                break;
            case 8:
                PlayerPrefs.SetInt("Unlock9", 1);
                break;
            case 9:
                PlayerPrefs.SetInt("Unlock10", 1);
                break;
            case 10:
                PlayerPrefs.SetInt("Unlock11", 1);
                break;
            case 11:
                PlayerPrefs.SetInt("Unlock12", 1);
                break;
            case 12:
                PlayerPrefs.SetInt("Unlock13", 1);
                break;
            case 13:
                PlayerPrefs.SetInt("Unlock14", 1);
                break;
            case 14:
                PlayerPrefs.SetInt("Unlock15", 1);
                break;
            case 15:
                PlayerPrefs.SetInt("Unlock16", 1);
                break;
            case 16:
                PlayerPrefs.SetInt("Unlock17", 1);
                break;
            case 17:
                PlayerPrefs.SetInt("Unlock18", 1);
                break;
            case 18:
                PlayerPrefs.SetInt("Unlock19", 1);
                break;
            case 19:
                PlayerPrefs.SetInt("Unlock20", 1);
                break;
            case 20:
                PlayerPrefs.SetInt("Unlock21", 1);
                break;
            case 21:
                PlayerPrefs.SetInt("Unlock22", 1);
                break;
            case 22:
                PlayerPrefs.SetInt("Unlock23", 1);
                break;
            case 23:
                PlayerPrefs.SetInt("Unlock24", 1);
                break;
            case 24:
                PlayerPrefs.SetInt("Unlock25", 1);
                break;
            case 25:
                PlayerPrefs.SetInt("Unlock26", 1);
                break;
            case 26:
                PlayerPrefs.SetInt("Unlock27", 1);
                break;
            case 27:
                PlayerPrefs.SetInt("Unlock28", 1);
                break;

        }
    }
}
