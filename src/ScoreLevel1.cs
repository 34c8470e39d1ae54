/*
 * Keeps the stored best score, the star rating and the level unlocks for one level, keyed in
 * PlayerPrefs by levelNumber. Start registers the level number with the GameMaster and loads the
 * saved best score. When the player reaches this trigger with enough water drops, StarsQuantity
 * rates gm.points against three thresholds, publishes the rating and unlocks the next level. After
 * that, a score above the saved best is written back with its star count. The GameMaster found by
 * tag is the shared state: its points, waterDrop and gameover are read, and its stars, HiScore and
 * levelNumberGM are written.
 */
using UnityEngine;


public class ScoreLevel1 : MonoBehaviour
{
    /// <summary>
    /// Best saved score for this level. It is loaded in Start and raised only when a finish beats
    /// it, so during play it never goes down.
    /// </summary>
    public int pointsLevel;
    /// <summary>
    /// Filled in Start. Every other method dereferences it.
    /// </summary>
    private GameMaster gm;
    /// <summary>
    /// Selects which PlayerPrefs keys are read and written. Player also reads it to apply the
    /// level-27 gameover rule.
    /// </summary>
    public int levelNumber;
    /// <summary>
    /// Star rating from 0 to 3, set by StarsQuantity and saved only together with a new best score.
    /// </summary>
    public int Stars;
    /// <summary>
    /// Score thresholds for one, two and three stars. A score must be strictly above a threshold to
    /// earn it.
    /// </summary>
    public int Star1;
    public int Star2;
    public int Star3;

    void Start()
    {
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
        // Copied into the GameMaster so it holds the number of the level being played.
        gm.levelNumberGM = levelNumber;

        // Loads the best score stored under the key pointsLevel followed by the level number. A
        // key that was never saved yields 0, so a first run compares against 0.
        switch (levelNumber)
        {
            case 1:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel1", 0);
                break;
            case 2:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel2", 0);
                break;
            case 3:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel3", 0);
                break;
            case 4:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel4", 0);
                break;
            case 5:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel5", 0);
                break;
            case 6:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel6", 0);
                break;
            case 7:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel7", 0);
                break;
            case 8:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel8", 0);
                break;
            case 9:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel9", 0);
                break;
            case 10:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel10", 0);
                break;
            case 11:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel11", 0);
                break;
            case 12:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel12", 0);
                break;
            case 13:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel13", 0);
                break;
            case 14:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel14", 0);
                break;
            case 15:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel15", 0);
                break;
            case 16:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel16", 0);
                break;
            case 17:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel17", 0);
                break;
            case 18:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel18", 0);
                break;
            case 19:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel19", 0);
                break;
            case 20:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel20", 0);
                break;
            case 21:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel21", 0);
                break;
            case 22:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel22", 0);
                break;
            case 23:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel23", 0);
                break;
            case 24:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel24", 0);
                break;
            case 25:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel25", 0);
                break;
            case 26:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel26", 0);
                break;
            // Level 27 is the highest case. Any other levelNumber matches nothing, and pointsLevel
            // keeps its inspector value.
            case 27:
                pointsLevel = PlayerPrefs.GetInt("pointsLevel27", 0);
                break;
        }



    }
    /// <summary>
    /// Empty. All the work happens in Start and in the trigger callback.
    /// </summary>
    void Update()
    {

    }
    /// <summary>
    /// The end of the level counts only for a collider tagged "Player" and only with at least three
    /// water drops, and on level 27 only once gm.gameover is set: the same condition Player uses to
    /// set gm.finish.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" && gm.waterDrop >= 3 && (levelNumber != 27 || gm.gameover))
        {
            // This runs before the high-score check, so the star rating and the next-level unlock
            // are recorded on every qualifying finish, even when the score is not a record.
            StarsQuantity();

            // The comparison is strictly greater. Equalling the saved best saves nothing and
            // leaves gm.HiScore unchanged. Example: with 5000 saved, a finish with 5000 keeps the
            // old record, while 6000 replaces it and sets HiScore.
            if (gm.points > pointsLevel)
            {
                pointsLevel = gm.points;
                // Signals the GameMaster that this run set a new record.
                gm.HiScore = true;

                // Writes the score and the star count together under pointsLevelN and StarsLevelN.
                // The saved stars therefore always belong to the saved best score, not to a weaker
                // later run.
                switch (levelNumber)
                {
                    case 1:
                        PlayerPrefs.SetInt("pointsLevel1", pointsLevel);
                        // Stars was computed by StarsQuantity earlier in this same call, from the
                        // same gm.points.
                        PlayerPrefs.SetInt("StarsLevel1", Stars);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("pointsLevel2", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel2", Stars);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("pointsLevel3", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel3", Stars);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("pointsLevel4", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel4", Stars);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("pointsLevel5", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel5", Stars);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("pointsLevel6", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel6", Stars);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("pointsLevel7", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel7", Stars);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("pointsLevel8", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel8", Stars);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("pointsLevel9", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel9", Stars);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("pointsLevel10", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel10", Stars);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("pointsLevel11", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel11", Stars);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("pointsLevel12", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel12", Stars);
                        break;
                    case 13:
                        PlayerPrefs.SetInt("pointsLevel13", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel13", Stars);
                        break;
                    case 14:
                        PlayerPrefs.SetInt("pointsLevel14", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel14", Stars);
                        break;
                    case 15:
                        PlayerPrefs.SetInt("pointsLevel15", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel15", Stars);
                        break;
                    case 16:
                        PlayerPrefs.SetInt("pointsLevel16", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel16", Stars);
                        break;
                    case 17:
                        PlayerPrefs.SetInt("pointsLevel17", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel17", Stars);
                        break;
                    case 18:
                        PlayerPrefs.SetInt("pointsLevel18", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel18", Stars);
                        break;
                    case 19:
                        PlayerPrefs.SetInt("pointsLevel19", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel19", Stars);
                        break;
                    case 20:
                        PlayerPrefs.SetInt("pointsLevel20", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel20", Stars);
                        break;
                    case 21:
                        PlayerPrefs.SetInt("pointsLevel21", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel21", Stars);
                        break;
                    case 22:
                        PlayerPrefs.SetInt("pointsLevel22", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel22", Stars);
                        break;
                    case 23:
                        PlayerPrefs.SetInt("pointsLevel23", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel23", Stars);
                        break;
                    case 24:
                        PlayerPrefs.SetInt("pointsLevel24", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel24", Stars);
                        break;
                    case 25:
                        PlayerPrefs.SetInt("pointsLevel25", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel25", Stars);
                        break;
                    case 26:
                        PlayerPrefs.SetInt("pointsLevel26", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel26", Stars);
                        break;
                    // This is the last case. A levelNumber outside 1 to 27 still updates
                    // pointsLevel and HiScore in memory, but it writes nothing to PlayerPrefs.
                    case 27:
                        PlayerPrefs.SetInt("pointsLevel27", pointsLevel);
                        PlayerPrefs.SetInt("StarsLevel27", Stars);
                        break;
                }


            }
        }
        
    }

    /// <summary>
    /// Rates gm.points against the three thresholds, copies the rating to gm.stars and sets the
    /// unlock flag of the following level. It is public and also runs from OnTriggerEnter2D on each
    /// qualifying finish.
    /// </summary>
    public void StarsQuantity()
    {

        // Thresholds are checked from the highest down, so the first one exceeded decides.
        // Example: with Star1 1000, Star2 2000, Star3 3000 and 2500 points, the score is not above
        // 3000 but is above 2000, so 2 stars. Exactly 2000 points gives only 1 star.
        if (gm.points > Star3)
        {
            Stars = 3;
        }
        else if (gm.points > Star2)
        {
            Stars = 2;
        }
        else if (gm.points > Star1)
        {
            Stars = 1;
        }
        else
        {
            Stars = 0;
        }

        // Copied to gm.stars whether or not the score turns out to be a record.
        gm.stars = Stars;

        // Each level N writes UnlockN+1 = 1; for example, finishing level 5 sets Unlock6. This
        // method only ever writes 1, so an unlock is never cleared here.
        switch (levelNumber)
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
            // Level 27 sets Unlock28. Any other levelNumber unlocks nothing.
            case 27:
                PlayerPrefs.SetInt("Unlock28", 1);
                break;
        }
        

    }
}
