/*
 * Holds the running score, flags and high score of one level and writes them to the UI every
 * frame. Start reads the stored best score for the level in levelNumberGM from the PlayerPrefs key
 * "pointsLevel" plus that number, along with the SuperJump flag; Update refreshes four Text fields
 * and re-reads both values each frame. Other scripts find this object by the "GameMaster" tag and
 * work through its public fields: GameOver adds to points and sets gameover, AdManager reads
 * levelNumberGM, and JumpNewMouse reads SuperJump.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/* 
 * Dla ka¿dego poziomu dodaæ:
 *      text points oraz highScoreText (GameMaster) 
 *      levelCompletedText oraz highScoreTextLC (Level Complete GameMaster)    <- CANVAS
 */

public class GameMaster : MonoBehaviour
{
    /// <summary>
    /// Current level score, raised by other scripts (for example 5000 per destroyed reactor in
    /// GameOver) and shown in both pointText and levelCompletedText.
    /// </summary>
    public int points;
    public int stars;
    /// <summary>
    /// Loaded from PlayerPrefs and never compared with points here, so it changes only when the
    /// stored key changes.
    /// </summary>
    public int highScore;

    /// <summary>
    /// These four Text references must be assigned in the inspector for each level, as the note
    /// above says; Update writes to all of them every frame.
    /// </summary>
    public Text pointText;
    public Text highScoreText;

    public Text highScoreTextLC;
    public Text levelCompletedText;

    /// <summary>
    /// Public flags for other scripts; gameover is set by GameOver once 150 frames have passed
    /// after the reactor is destroyed.
    /// </summary>
    public bool finish, gameover, dead, HiScore;
    /// <summary>
    /// levelNumberGM is set per scene in the inspector and picks the PlayerPrefs keys; SuperJump
    /// mirrors the "SuperJump" preference, which becomes 1 after a finished rewarded ad.
    /// </summary>
    public int levelNumberGM, waterDrop, SuperJump;
    // 1 to Level 1

    void Start()
    {

        // Levels 1 to 30 each read their own key; any other number leaves highScore at its
        // inspector value.
        switch (levelNumberGM)
        {
            case 1:
                highScore = PlayerPrefs.GetInt("pointsLevel1", 0);// pobranie wartoœci przypisanej do klucza STRING "pointsLevel1, jeœli takiego klucza nie ma to domyœlnie zwróc wartoœæ 0
                break;
            case 2:
                highScore = PlayerPrefs.GetInt("pointsLevel2", 0);
                break;
            case 3:
                highScore = PlayerPrefs.GetInt("pointsLevel3", 0);
                break;
            case 4:
                highScore = PlayerPrefs.GetInt("pointsLevel4", 0);
                break;
            case 5:
                highScore = PlayerPrefs.GetInt("pointsLevel5", 0);
                break;
            case 6:
                highScore = PlayerPrefs.GetInt("pointsLevel6", 0);
                break;
            case 7:
                highScore = PlayerPrefs.GetInt("pointsLevel7", 0);
                break;
            case 8:
                highScore = PlayerPrefs.GetInt("pointsLevel8", 0);
                break;
            case 9:
                highScore = PlayerPrefs.GetInt("pointsLevel9", 0);
                break;
            case 10:
                highScore = PlayerPrefs.GetInt("pointsLevel10", 0);
                break;
            case 11:
                highScore = PlayerPrefs.GetInt("pointsLevel11", 0);
                break;
            case 12:
                highScore = PlayerPrefs.GetInt("pointsLevel12", 0);
                break;
            case 13:
                highScore = PlayerPrefs.GetInt("pointsLevel13", 0);
                break;
            case 14:
                highScore = PlayerPrefs.GetInt("pointsLevel14", 0);
                break;
            case 15:
                highScore = PlayerPrefs.GetInt("pointsLevel15", 0);
                break;
            case 16:
                highScore = PlayerPrefs.GetInt("pointsLevel16", 0);
                break;
            case 17:
                highScore = PlayerPrefs.GetInt("pointsLevel17", 0);
                break;
            case 18:
                highScore = PlayerPrefs.GetInt("pointsLevel18", 0);
                break;
            case 19:
                highScore = PlayerPrefs.GetInt("pointsLevel19", 0);
                break;
            case 20:
                highScore = PlayerPrefs.GetInt("pointsLevel20", 0);
                break;
            case 21:
                highScore = PlayerPrefs.GetInt("pointsLevel21", 0);
                break;
            case 22:
                highScore = PlayerPrefs.GetInt("pointsLevel22", 0);
                break;
            case 23:
                highScore = PlayerPrefs.GetInt("pointsLevel23", 0);
                break;
            case 24:
                highScore = PlayerPrefs.GetInt("pointsLevel24", 0);
                break;
            case 25:
                highScore = PlayerPrefs.GetInt("pointsLevel25", 0);
                break;
            case 26:
                highScore = PlayerPrefs.GetInt("pointsLevel26", 0);
                break;
            case 27:
                highScore = PlayerPrefs.GetInt("pointsLevel27", 0);
                break;
            case 28:
                highScore = PlayerPrefs.GetInt("pointsLevel28", 0);
                break;
            case 29:
                highScore = PlayerPrefs.GetInt("pointsLevel29", 0);
                break;
            case 30:
                highScore = PlayerPrefs.GetInt("pointsLevel30", 0);
                break;


        }

        // Pads the number with a space on each side in the label.
        highScoreText.text = " " + highScore + " ";
        // Defaults to 0 when no ad reward has been stored; JumpNewMouse reads this field in its
        // own Start.
        SuperJump = PlayerPrefs.GetInt("SuperJump", 0);
    }

    // Update is called once per frame
    void Update()
    {
        // aktaulizacja userinterface
        pointText.text = " " + points + " ";
        // Copies the formatted score so the level-complete screen shows the same text as the
        // in-game counter.
        levelCompletedText.text = pointText.text;


        // Written before the re-read below, so labels show the value read in the previous frame
        // (or in Start) and catch up one frame later.
        highScoreText.text = " " + highScore + " ";
        highScoreTextLC.text = " " + highScore + " "; // Text HighScore w Menu po ukoñczeniu poziomu
        // Re-read every frame so a reward granted by AdManager mid-level reaches this field
        // without reloading the scene.
        SuperJump = PlayerPrefs.GetInt("SuperJump", 0);

        // Unlike Start, this switch stops at level 27; for levels 28 to 30, highScore keeps the
        // value read in Start.
        switch (levelNumberGM)
        {
            case 1:
                highScore = PlayerPrefs.GetInt("pointsLevel1", 0);// pobranie wartoœci przypisanej do klucza STRING "pointsLevel1, jeœli takiego klucza nie ma to domyœlnie zwróc wartoœæ 0
                break;
            case 2:
                highScore = PlayerPrefs.GetInt("pointsLevel2", 0);
                break;
            case 3:
                highScore = PlayerPrefs.GetInt("pointsLevel3", 0);
                break;
            case 4:
                highScore = PlayerPrefs.GetInt("pointsLevel4", 0);
                break;
            case 5:
                highScore = PlayerPrefs.GetInt("pointsLevel5", 0);
                break;
            case 6:
                highScore = PlayerPrefs.GetInt("pointsLevel6", 0);
                break;
            case 7:
                highScore = PlayerPrefs.GetInt("pointsLevel7", 0);
                break;
            case 8:
                highScore = PlayerPrefs.GetInt("pointsLevel8", 0);
                break;
            case 9:
                highScore = PlayerPrefs.GetInt("pointsLevel9", 0);
                break;
            case 10:
                highScore = PlayerPrefs.GetInt("pointsLevel10", 0);
                break;
            case 11:
                highScore = PlayerPrefs.GetInt("pointsLevel11", 0);
                break;
            case 12:
                highScore = PlayerPrefs.GetInt("pointsLevel12", 0);
                break;
            case 13:
                highScore = PlayerPrefs.GetInt("pointsLevel13", 0);
                break;
            case 14:
                highScore = PlayerPrefs.GetInt("pointsLevel14", 0);
                break;
            case 15:
                highScore = PlayerPrefs.GetInt("pointsLevel15", 0);
                break;
            case 16:
                highScore = PlayerPrefs.GetInt("pointsLevel16", 0);
                break;
            case 17:
                highScore = PlayerPrefs.GetInt("pointsLevel17", 0);
                break;
            case 18:
                highScore = PlayerPrefs.GetInt("pointsLevel18", 0);
                break;
            case 19:
                highScore = PlayerPrefs.GetInt("pointsLevel19", 0);
                break;
            case 20:
                highScore = PlayerPrefs.GetInt("pointsLevel20", 0);
                break;
            case 21:
                highScore = PlayerPrefs.GetInt("pointsLevel21", 0);
                break;
            case 22:
                highScore = PlayerPrefs.GetInt("pointsLevel22", 0);
                break;
            case 23:
                highScore = PlayerPrefs.GetInt("pointsLevel23", 0);
                break;
            case 24:
                highScore = PlayerPrefs.GetInt("pointsLevel24", 0);
                break;
            case 25:
                highScore = PlayerPrefs.GetInt("pointsLevel25", 0);
                break;
            case 26:
                highScore = PlayerPrefs.GetInt("pointsLevel26", 0);
                break;
            case 27:
                highScore = PlayerPrefs.GetInt("pointsLevel27", 0);
                break;


        }
    }
}
