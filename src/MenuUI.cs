/*
 * Runs the main menu screen. It shows one canvas at a time from the menu, episode selection, info,
 * the canvas held in menuReklamy, the quit prompt and a loading screen, and it loads a level scene
 * when a level button is pressed. On Start it reads saved progress from PlayerPrefs, keyed by
 * level number 1 to 27: points, star counts and unlock flags. It writes the points into labels,
 * sums them into a total and a whole-number percentage, and shows star and unlock images to match.
 * Start also freezes Time.timeScale at 0, and every level button sets it back to 1 after asking
 * for the scene load. Update polls one saved flag each frame to disable btnHigherJump.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




/// <summary>
/// A single MonoBehaviour holds every screen reference and handler, so it expects a Canvas on its
/// own GameObject and every Inspector field assigned before Start runs.
/// </summary>
public class MenuUI : MonoBehaviour {

    /// <summary>
    /// Start reassigns each of these to the Canvas on the object set in the Inspector. An
    /// unassigned field makes Start stop with an exception before any progress is read or any
    /// screen is hidden.
    /// </summary>
    public Canvas quitMenu, episodesSelect, loading, menuReklamy, info;
    /// <summary>
    /// Start and Exit have their components disabled while the quit prompt is up. Update only ever
    /// turns btnHigherJump's interactable flag off.
    /// </summary>
    public Button btnStart, btnExit, btnHigherJump;
    /// <summary>
    /// Holds the last value read from the SuperJump key. Update overwrites it every frame, so a
    /// value typed in the Inspector does not last past the first frame.
    /// </summary>
    public int UnlockedJump;
    public Button btnBackToMenu;
    /// <summary>
    /// Scratch values reused by every level block in Start, each block overwriting the previous
    /// one. After Start they hold level 27's saved star count and unlock flag.
    /// </summary>
    public int StarsQuantity, Unlocked;
    /// <summary>
    /// Start adds to PointsTotal rather than resetting it, so the sum begins from whatever the
    /// serialized field holds. For a public int that is 0 unless changed in the Inspector. Procent
    /// is derived from that sum with integer arithmetic.
    /// </summary>
    public int PointsTotal, Procent;
    public Button btnLevel_1;
    /// <summary>
    /// There is one label per level, 1 to 27, each filled from the matching pointsLevelN key.
    /// totalPointsTXT and ProcentTXT in the last group show the sum and the percentage.
    /// </summary>
    public Text pointTextLVL_1, pointTextLVL_2, pointTextLVL_3, pointTextLVL_4, pointTextLVL_5, pointTextLVL_6, pointTextLVL_7, pointTextLVL_8;
    public Text pointTextLVL_9, pointTextLVL_10, pointTextLVL_11, pointTextLVL_12, pointTextLVL_13, pointTextLVL_14, pointTextLVL_15, pointTextLVL_16;
    public Text pointTextLVL_17, pointTextLVL_18, pointTextLVL_19, pointTextLVL_20, pointTextLVL_21, pointTextLVL_22, pointTextLVL_23, pointTextLVL_24;
    public Text pointTextLVL_25, pointTextLVL_26, pointTextLVL_27, totalPointsTXT, ProcentTXT;
    /// <summary>
    /// Each level has three star images. Start hides all three, then shows the first one, two or
    /// three to match the saved count, so stars always fill starting from image 1.
    /// </summary>
    public Image StarImg1_lvl_1, StarImg2_lvl_1, StarImg3_lvl_1, StarImg1_lvl_2, StarImg2_lvl_2, StarImg3_lvl_2, StarImg1_lvl_3, StarImg2_lvl_3, StarImg3_lvl_3;
    public Image StarImg1_lvl_4, StarImg2_lvl_4, StarImg3_lvl_4, StarImg1_lvl_5, StarImg2_lvl_5, StarImg3_lvl_5, StarImg1_lvl_6, StarImg2_lvl_6, StarImg3_lvl_6;
    public Image StarImg1_lvl_7, StarImg2_lvl_7, StarImg3_lvl_7, StarImg1_lvl_8, StarImg2_lvl_8, StarImg3_lvl_8, StarImg1_lvl_9, StarImg2_lvl_9, StarImg3_lvl_9;
    public Image StarImg1_lvl_10, StarImg2_lvl_10, StarImg3_lvl_10, StarImg1_lvl_11, StarImg2_lvl_11, StarImg3_lvl_11, StarImg1_lvl_12, StarImg2_lvl_12, StarImg3_lvl_12;
    public Image StarImg1_lvl_13, StarImg2_lvl_13, StarImg3_lvl_13, StarImg1_lvl_14, StarImg2_lvl_14, StarImg3_lvl_14, StarImg1_lvl_15, StarImg2_lvl_15, StarImg3_lvl_15;
    public Image StarImg1_lvl_16, StarImg2_lvl_16, StarImg3_lvl_16, StarImg1_lvl_17, StarImg2_lvl_17, StarImg3_lvl_17, StarImg1_lvl_18, StarImg2_lvl_18, StarImg3_lvl_18;
    public Image StarImg1_lvl_19, StarImg2_lvl_19, StarImg3_lvl_19, StarImg1_lvl_20, StarImg2_lvl_20, StarImg3_lvl_20, StarImg1_lvl_21, StarImg2_lvl_21, StarImg3_lvl_21;
    public Image StarImg1_lvl_22, StarImg2_lvl_22, StarImg3_lvl_22, StarImg1_lvl_23, StarImg2_lvl_23, StarImg3_lvl_23, StarImg1_lvl_24, StarImg2_lvl_24, StarImg3_lvl_24;
    public Image StarImg1_lvl_25, StarImg2_lvl_25, StarImg3_lvl_25, StarImg1_lvl_26, StarImg2_lvl_26, StarImg3_lvl_26, StarImg1_lvl_27, StarImg2_lvl_27, StarImg3_lvl_27;
    /// <summary>
    /// Rura and LvL pairs exist for levels 2 to 27 only, and each pair is shown together when its
    /// UnlockN key is exactly 1. Level 1 has no pair, so nothing here hides it.
    /// </summary>
    public Image Rura2, Rura3, Rura4, Rura5, Rura6, Rura7, Rura8, Rura9, Rura10, Rura11, Rura12, Rura13, Rura14, Rura15, Rura16, Rura17, Rura18, Rura19, Rura20, Rura21;
    public Image Rura22, Rura23, Rura24, Rura25, Rura26, Rura27;
    public Image LvL2, LvL3, LvL4, LvL5, LvL6, LvL7, LvL8, LvL9, LvL10, LvL11, LvL12, LvL13, LvL14, LvL15, LvL16, LvL17, LvL18, LvL19, LvL20, LvL21;
    public Image LvL22, LvL23, LvL24, LvL25, LvL26, LvL27;


    /// <summary>
    /// This is the Canvas on this component's own GameObject. Hiding and showing the menu screen
    /// goes through it, so it must be resolved before any screen switch runs.
    /// </summary>
    Canvas menuUI;

    // Use this for initialization
    void Start () {

        // Fetch the menu's own Canvas first, because PrzyciskStart, PrzyciskInfo, PrzyciskReklamy
        // and PrzyciskBackToMenu all toggle it.
        menuUI = GetComponent<Canvas>();
        // Calling GetComponent<Canvas>() on an assigned reference returns the first Canvas on that
        // same GameObject. With a single Canvas there, that is the same component.
        quitMenu = quitMenu.GetComponent<Canvas>();
        loading = loading.GetComponent<Canvas>();
        episodesSelect = episodesSelect.GetComponent<Canvas>();
        info = info.GetComponent<Canvas>();
        menuReklamy = menuReklamy.GetComponent<Canvas>();

        // Same step for three of the buttons. btnExit and btnHigherJump are used exactly as
        // assigned in the Inspector.
        btnStart = btnStart.GetComponent<Button>();
        btnBackToMenu = btnBackToMenu.GetComponent<Button>();
        btnLevel_1 = btnLevel_1.GetComponent<Button>();

        // Hide every secondary canvas so that only the menu canvas is visible on entry, whatever
        // was left enabled in the edited scene.
        quitMenu.enabled = false;
        episodesSelect.enabled = false;
        loading.enabled = false;
        info.enabled = false;
        menuReklamy.enabled = false;
        // A time scale of 0 makes Time.deltaTime 0 and stops FixedUpdate while the menu is up.
        // Time.timeScale is global and carries over to the next scene, which is why each level
        // button restores it.
        Time.timeScale = 0;

        //points by each level

        pointTextLVL_1.text = " " + PlayerPrefs.GetInt("pointsLevel1") + " ";
        // GetInt returns 0 for a key never saved, so an unplayed level shows " 0 " and adds
        // nothing. Each level reads its key twice, once for the label and once for the sum, and
        // both reads give the same value because nothing writes in between.
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel1");

        pointTextLVL_2.text = " " + PlayerPrefs.GetInt("pointsLevel2") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel2");

        pointTextLVL_3.text = " " + PlayerPrefs.GetInt("pointsLevel3") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel3");

        pointTextLVL_4.text = " " + PlayerPrefs.GetInt("pointsLevel4") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel4");

        pointTextLVL_5.text = " " + PlayerPrefs.GetInt("pointsLevel5") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel5");

        pointTextLVL_6.text = " " + PlayerPrefs.GetInt("pointsLevel6") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel6");

        pointTextLVL_7.text = " " + PlayerPrefs.GetInt("pointsLevel7") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel7");

        pointTextLVL_8.text = " " + PlayerPrefs.GetInt("pointsLevel8") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel8");

        pointTextLVL_9.text = " " + PlayerPrefs.GetInt("pointsLevel9") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel9");

        // Levels 10 to 27 follow the same pattern. The key text must match the level number
        // exactly, or that level silently shows and adds 0.
        pointTextLVL_10.text = " " + PlayerPrefs.GetInt("pointsLevel10") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel10");

        pointTextLVL_11.text = " " + PlayerPrefs.GetInt("pointsLevel11") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel11");

        pointTextLVL_12.text = " " + PlayerPrefs.GetInt("pointsLevel12") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel12");

        pointTextLVL_13.text = " " + PlayerPrefs.GetInt("pointsLevel13") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel13");

        pointTextLVL_14.text = " " + PlayerPrefs.GetInt("pointsLevel14") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel14");

        pointTextLVL_15.text = " " + PlayerPrefs.GetInt("pointsLevel15") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel15");

        pointTextLVL_16.text = " " + PlayerPrefs.GetInt("pointsLevel16") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel16");

        pointTextLVL_17.text = " " + PlayerPrefs.GetInt("pointsLevel17") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel17");

        pointTextLVL_18.text = " " + PlayerPrefs.GetInt("pointsLevel18") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel18");

        pointTextLVL_19.text = " " + PlayerPrefs.GetInt("pointsLevel19") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel19");

        pointTextLVL_20.text = " " + PlayerPrefs.GetInt("pointsLevel20") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel20");

        pointTextLVL_21.text = " " + PlayerPrefs.GetInt("pointsLevel21") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel21");

        pointTextLVL_22.text = " " + PlayerPrefs.GetInt("pointsLevel22") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel22");

        pointTextLVL_23.text = " " + PlayerPrefs.GetInt("pointsLevel23") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel23");

        pointTextLVL_24.text = " " + PlayerPrefs.GetInt("pointsLevel24") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel24");

        pointTextLVL_25.text = " " + PlayerPrefs.GetInt("pointsLevel25") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel25");

        pointTextLVL_26.text = " " + PlayerPrefs.GetInt("pointsLevel26") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel26");

        // The sum is complete only after this last read, so the total label and the percentage
        // below must stay after all 27 levels.
        pointTextLVL_27.text = " " + PlayerPrefs.GetInt("pointsLevel27") + " ";
        PointsTotal = PointsTotal + PlayerPrefs.GetInt("pointsLevel27");


        //Total points

        totalPointsTXT.text = " " + PointsTotal + " ";

        //total percent

        Procent = PointsTotal * 100 / 324800; 
        // Integer division truncates. A total of 162400 gives 16240000 / 324800 = 50. A total of
        // 3247 gives 324700 / 324800 = 0, so the label reads 0 until the total reaches 3248.
        ProcentTXT.text = " " + Procent + " ";

        //Level 1
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel1");

        // Hide all three first, so a saved count of 0, a missing key, a negative value or anything
        // above 3 leaves no stars showing. None of the checks below matches those values.
        StarImg1_lvl_1.enabled = false;
        StarImg2_lvl_1.enabled = false;
        StarImg3_lvl_1.enabled = false;

        // The three ifs test distinct exact values, so at most one of them runs. A saved 2 reaches
        // only the second block, which turns on images 1 and 2.
        if (StarsQuantity == 1)
        {
            StarImg1_lvl_1.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_1.enabled = true;
            StarImg1_lvl_1.enabled = true;

        }

        // Three stars turns on every image. The order of the three lines makes no visible
        // difference, because all of them take effect in the same frame.
        if (StarsQuantity == 3)
        {
            StarImg3_lvl_1.enabled = true;
            StarImg2_lvl_1.enabled = true;
            StarImg1_lvl_1.enabled = true;


        }

        //Level 2
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel2");

        // Level 2 uses the StarsLevel2 key with the same hide-then-show steps. A saved 1 shows
        // only StarImg1_lvl_2.
        StarImg1_lvl_2.enabled = false;
        StarImg2_lvl_2.enabled = false;
        StarImg3_lvl_2.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_2.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_2.enabled = true;
            StarImg1_lvl_2.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_2.enabled = true;
            StarImg2_lvl_2.enabled = true;
            StarImg1_lvl_2.enabled = true;


        }

        //rura and lvl 2

        Rura2.enabled = false;
        // Hide the pair before checking, so a locked level stays hidden even if its images were
        // left enabled in the edited scene.
        LvL2.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock2");

        // Only the exact value 1 unlocks. A missing key reads 0, and any other stored number also
        // leaves Rura2 and LvL2 hidden.
        if (Unlocked == 1)
        {
            Rura2.enabled = true;
            LvL2.enabled = true;

        }

        //Level 3
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel3");

        // Level 3 stars come from StarsLevel3. A saved 3 shows all three images, and a saved 4
        // shows none.
        StarImg1_lvl_3.enabled = false;
        StarImg2_lvl_3.enabled = false;
        StarImg3_lvl_3.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_3.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_3.enabled = true;
            StarImg1_lvl_3.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_3.enabled = true;
            StarImg2_lvl_3.enabled = true;
            StarImg1_lvl_3.enabled = true;


        }

        //rura and lvl 3

        Rura3.enabled = false;
        LvL3.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock3");

        // Unlocking reads only Unlock3. This code does not look at level 2's stars or points when
        // deciding.
        if (Unlocked == 1)
        {
            Rura3.enabled = true;
            LvL3.enabled = true;

        }


        //Level 4
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel4");

        // Level 4 stars come from StarsLevel4. A saved 1 shows image 1 and leaves images 2 and 3
        // hidden.
        StarImg1_lvl_4.enabled = false;
        StarImg2_lvl_4.enabled = false;
        StarImg3_lvl_4.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_4.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_4.enabled = true;
            StarImg1_lvl_4.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_4.enabled = true;
            StarImg2_lvl_4.enabled = true;
            StarImg1_lvl_4.enabled = true;


        }

        //rura and lvl 4

        Rura4.enabled = false;
        LvL4.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock4");

        // Level 4's pair is shown only for Unlock4 == 1. A stored 2 counts as locked here.
        if (Unlocked == 1)
        {
            Rura4.enabled = true;
            LvL4.enabled = true;

        }

        //Level 5
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel5");

        // Level 5 stars come from StarsLevel5. A missing key reads 0 and keeps all three hidden.
        StarImg1_lvl_5.enabled = false;
        StarImg2_lvl_5.enabled = false;
        StarImg3_lvl_5.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_5.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_5.enabled = true;
            StarImg1_lvl_5.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_5.enabled = true;
            StarImg2_lvl_5.enabled = true;
            StarImg1_lvl_5.enabled = true;


        }

        //rura and lvl 5

        Rura5.enabled = false;
        LvL5.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock5");

        // Unlock5 gates Rura5 and LvL5 together. The two images are never shown apart.
        if (Unlocked == 1)
        {
            Rura5.enabled = true;
            LvL5.enabled = true;

        }

        //Level 6
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel6");

        // Level 6 stars come from StarsLevel6. A saved 2 shows images 1 and 2.
        StarImg1_lvl_6.enabled = false;
        StarImg2_lvl_6.enabled = false;
        StarImg3_lvl_6.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_6.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_6.enabled = true;
            StarImg1_lvl_6.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_6.enabled = true;
            StarImg2_lvl_6.enabled = true;
            StarImg1_lvl_6.enabled = true;


        }

        //rura and lvl 6

        Rura6.enabled = false;
        LvL6.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock6");

        // The same exact-1 rule applies to Unlock6.
        if (Unlocked == 1)
        {
            Rura6.enabled = true;
            LvL6.enabled = true;

        }

        //Level 7
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel7");

        // Level 7 stars come from StarsLevel7. A saved -1 matches no check, so no stars show.
        StarImg1_lvl_7.enabled = false;
        StarImg2_lvl_7.enabled = false;
        StarImg3_lvl_7.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_7.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_7.enabled = true;
            StarImg1_lvl_7.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_7.enabled = true;
            StarImg2_lvl_7.enabled = true;
            StarImg1_lvl_7.enabled = true;


        }

        //rura and lvl 7

        Rura7.enabled = false;
        LvL7.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock7");

        // Unlock7 alone decides whether Rura7 and LvL7 appear.
        if (Unlocked == 1)
        {
            Rura7.enabled = true;
            LvL7.enabled = true;

        }

        //Level 8
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel8");

        // Level 8 stars come from StarsLevel8. A saved 3 turns on all three images.
        StarImg1_lvl_8.enabled = false;
        StarImg2_lvl_8.enabled = false;
        StarImg3_lvl_8.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_8.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_8.enabled = true;
            StarImg1_lvl_8.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_8.enabled = true;
            StarImg2_lvl_8.enabled = true;
            StarImg1_lvl_8.enabled = true;


        }

        //rura and lvl 8

        Rura8.enabled = false;
        LvL8.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock8");

        // Unlock8 is read with a default of 0, so a fresh install shows level 8 as locked.
        if (Unlocked == 1)
        {
            Rura8.enabled = true;
            LvL8.enabled = true;

        }

        //Level 9
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel9");

        // Level 9 stars come from StarsLevel9 with the same exact-match rule for 1, 2 and 3.
        StarImg1_lvl_9.enabled = false;
        StarImg2_lvl_9.enabled = false;
        StarImg3_lvl_9.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_9.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_9.enabled = true;
            StarImg1_lvl_9.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_9.enabled = true;
            StarImg2_lvl_9.enabled = true;
            StarImg1_lvl_9.enabled = true;


        }

        //rura and lvl 9

        Rura9.enabled = false;
        LvL9.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock9");

        // Unlock9 gates Rura9 and LvL9.
        if (Unlocked == 1)
        {
            Rura9.enabled = true;
            LvL9.enabled = true;

        }

        //Level 10
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel10");

        // Level 10 stars come from StarsLevel10. A saved 1 shows one image.
        StarImg1_lvl_10.enabled = false;
        StarImg2_lvl_10.enabled = false;
        StarImg3_lvl_10.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_10.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_10.enabled = true;
            StarImg1_lvl_10.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_10.enabled = true;
            StarImg2_lvl_10.enabled = true;
            StarImg1_lvl_10.enabled = true;


        }

        //rura and lvl 10

        Rura10.enabled = false;
        LvL10.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock10");

        // Unlock10 must be exactly 1 to show level 10's pair.
        if (Unlocked == 1)
        {
            Rura10.enabled = true;
            LvL10.enabled = true;

        }

        //Level 11
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel11");

        // Level 11 stars come from StarsLevel11. A saved 5 shows none.
        StarImg1_lvl_11.enabled = false;
        StarImg2_lvl_11.enabled = false;
        StarImg3_lvl_11.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_11.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_11.enabled = true;
            StarImg1_lvl_11.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_11.enabled = true;
            StarImg2_lvl_11.enabled = true;
            StarImg1_lvl_11.enabled = true;


        }

        //rura and lvl 11

        Rura11.enabled = false;
        LvL11.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock11");

        // Unlock11 gates Rura11 and LvL11.
        if (Unlocked == 1)
        {
            Rura11.enabled = true;
            LvL11.enabled = true;

        }

        //Level 12
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel12");

        // Level 12 stars come from StarsLevel12 with the same steps.
        StarImg1_lvl_12.enabled = false;
        StarImg2_lvl_12.enabled = false;
        StarImg3_lvl_12.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_12.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_12.enabled = true;
            StarImg1_lvl_12.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_12.enabled = true;
            StarImg2_lvl_12.enabled = true;
            StarImg1_lvl_12.enabled = true;


        }

        //rura and lvl 12

        Rura12.enabled = false;
        LvL12.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock12");

        // Unlock12 must be exactly 1.
        if (Unlocked == 1)
        {
            Rura12.enabled = true;
            LvL12.enabled = true;

        }

        //Level 13
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel13");

        // Level 13 stars come from StarsLevel13. A saved 2 shows images 1 and 2.
        StarImg1_lvl_13.enabled = false;
        StarImg2_lvl_13.enabled = false;
        StarImg3_lvl_13.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_13.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_13.enabled = true;
            StarImg1_lvl_13.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_13.enabled = true;
            StarImg2_lvl_13.enabled = true;
            StarImg1_lvl_13.enabled = true;


        }

        //rura and lvl 13

        Rura13.enabled = false;
        LvL13.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock13");

        // Unlock13 gates level 13's pair.
        if (Unlocked == 1)
        {
            Rura13.enabled = true;
            LvL13.enabled = true;

        }

        //Level 14
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel14");

        // Level 14 stars come from StarsLevel14.
        StarImg1_lvl_14.enabled = false;
        StarImg2_lvl_14.enabled = false;
        StarImg3_lvl_14.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_14.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_14.enabled = true;
            StarImg1_lvl_14.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_14.enabled = true;
            StarImg2_lvl_14.enabled = true;
            StarImg1_lvl_14.enabled = true;


        }

        //rura and lvl 14

        Rura14.enabled = false;
        LvL14.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock14");

        // Unlock14 must be exactly 1. Any other value keeps the pair hidden.
        if (Unlocked == 1)
        {
            Rura14.enabled = true;
            LvL14.enabled = true;

        }

        //Level 15
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel15");

        // Level 15 stars come from StarsLevel15. A saved 3 shows all three.
        StarImg1_lvl_15.enabled = false;
        StarImg2_lvl_15.enabled = false;
        StarImg3_lvl_15.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_15.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_15.enabled = true;
            StarImg1_lvl_15.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_15.enabled = true;
            StarImg2_lvl_15.enabled = true;
            StarImg1_lvl_15.enabled = true;


        }

        //rura and lvl 15

        Rura15.enabled = false;
        LvL15.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock15");

        // Unlock15 gates Rura15 and LvL15.
        if (Unlocked == 1)
        {
            Rura15.enabled = true;
            LvL15.enabled = true;

        }

        //Level 16
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel16");

        // Level 16 stars come from StarsLevel16 with the same hide-then-show steps.
        StarImg1_lvl_16.enabled = false;
        StarImg2_lvl_16.enabled = false;
        StarImg3_lvl_16.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_16.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_16.enabled = true;
            StarImg1_lvl_16.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_16.enabled = true;
            StarImg2_lvl_16.enabled = true;
            StarImg1_lvl_16.enabled = true;


        }

        //rura and lvl 16

        Rura16.enabled = false;
        LvL16.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock16");

        // Unlock16 must be exactly 1.
        if (Unlocked == 1)
        {
            Rura16.enabled = true;
            LvL16.enabled = true;

        }

        //Level 17
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel17");

        // Level 17 stars come from StarsLevel17. A missing key shows none.
        StarImg1_lvl_17.enabled = false;
        StarImg2_lvl_17.enabled = false;
        StarImg3_lvl_17.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_17.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_17.enabled = true;
            StarImg1_lvl_17.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_17.enabled = true;
            StarImg2_lvl_17.enabled = true;
            StarImg1_lvl_17.enabled = true;


        }

        //rura and lvl 17

        Rura17.enabled = false;
        LvL17.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock17");

        // Unlock17 gates level 17's pair.
        if (Unlocked == 1)
        {
            Rura17.enabled = true;
            LvL17.enabled = true;

        }

        //Level 18
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel18");

        // Level 18 stars come from StarsLevel18.
        StarImg1_lvl_18.enabled = false;
        StarImg2_lvl_18.enabled = false;
        StarImg3_lvl_18.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_18.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_18.enabled = true;
            StarImg1_lvl_18.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_18.enabled = true;
            StarImg2_lvl_18.enabled = true;
            StarImg1_lvl_18.enabled = true;


        }

        //rura and lvl 18

        Rura18.enabled = false;
        LvL18.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock18");

        // Unlock18 must be exactly 1.
        if (Unlocked == 1)
        {
            Rura18.enabled = true;
            LvL18.enabled = true;

        }

        //Level 19
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel19");

        // Level 19 stars come from StarsLevel19. A saved 1 shows image 1.
        StarImg1_lvl_19.enabled = false;
        StarImg2_lvl_19.enabled = false;
        StarImg3_lvl_19.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_19.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_19.enabled = true;
            StarImg1_lvl_19.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_19.enabled = true;
            StarImg2_lvl_19.enabled = true;
            StarImg1_lvl_19.enabled = true;


        }

        //rura and lvl 19

        Rura19.enabled = false;
        LvL19.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock19");

        // Unlock19 gates Rura19 and LvL19.
        if (Unlocked == 1)
        {
            Rura19.enabled = true;
            LvL19.enabled = true;

        }

        //Level 20
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel20");

        // Level 20 stars come from StarsLevel20.
        StarImg1_lvl_20.enabled = false;
        StarImg2_lvl_20.enabled = false;
        StarImg3_lvl_20.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_20.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_20.enabled = true;
            StarImg1_lvl_20.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_20.enabled = true;
            StarImg2_lvl_20.enabled = true;
            StarImg1_lvl_20.enabled = true;


        }

        //rura and lvl 20

        Rura20.enabled = false;
        LvL20.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock20");

        // Unlock20 must be exactly 1.
        if (Unlocked == 1)
        {
            Rura20.enabled = true;
            LvL20.enabled = true;

        }

        //Level 21
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel21");

        // Level 21 stars come from StarsLevel21. A saved 2 shows two images.
        StarImg1_lvl_21.enabled = false;
        StarImg2_lvl_21.enabled = false;
        StarImg3_lvl_21.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_21.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_21.enabled = true;
            StarImg1_lvl_21.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_21.enabled = true;
            StarImg2_lvl_21.enabled = true;
            StarImg1_lvl_21.enabled = true;


        }

        //rura and lvl 21

        Rura21.enabled = false;
        LvL21.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock21");

        // Unlock21 gates level 21's pair.
        if (Unlocked == 1)
        {
            Rura21.enabled = true;
            LvL21.enabled = true;

        }

        //Level 22
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel22");

        // Level 22 stars come from StarsLevel22.
        StarImg1_lvl_22.enabled = false;
        StarImg2_lvl_22.enabled = false;
        StarImg3_lvl_22.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_22.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_22.enabled = true;
            StarImg1_lvl_22.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_22.enabled = true;
            StarImg2_lvl_22.enabled = true;
            StarImg1_lvl_22.enabled = true;


        }

        //rura and lvl 22

        Rura22.enabled = false;
        LvL22.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock22");

        // Unlock22 must be exactly 1.
        if (Unlocked == 1)
        {
            Rura22.enabled = true;
            LvL22.enabled = true;

        }

        //Level 23
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel23");

        // Level 23 stars come from StarsLevel23. A saved 0 shows none.
        StarImg1_lvl_23.enabled = false;
        StarImg2_lvl_23.enabled = false;
        StarImg3_lvl_23.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_23.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_23.enabled = true;
            StarImg1_lvl_23.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_23.enabled = true;
            StarImg2_lvl_23.enabled = true;
            StarImg1_lvl_23.enabled = true;


        }

        //rura and lvl 23

        Rura23.enabled = false;
        LvL23.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock23");

        // Unlock23 gates Rura23 and LvL23.
        if (Unlocked == 1)
        {
            Rura23.enabled = true;
            LvL23.enabled = true;

        }

        //Level 24
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel24");

        // Level 24 stars come from StarsLevel24.
        StarImg1_lvl_24.enabled = false;
        StarImg2_lvl_24.enabled = false;
        StarImg3_lvl_24.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_24.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_24.enabled = true;
            StarImg1_lvl_24.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_24.enabled = true;
            StarImg2_lvl_24.enabled = true;
            StarImg1_lvl_24.enabled = true;


        }

        //rura and lvl 24

        Rura24.enabled = false;
        LvL24.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock24");

        // Unlock24 must be exactly 1.
        if (Unlocked == 1)
        {
            Rura24.enabled = true;
            LvL24.enabled = true;

        }

        //Level 25
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel25");

        // Level 25 stars come from StarsLevel25. A saved 3 shows all three.
        StarImg1_lvl_25.enabled = false;
        StarImg2_lvl_25.enabled = false;
        StarImg3_lvl_25.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_25.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_25.enabled = true;
            StarImg1_lvl_25.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_25.enabled = true;
            StarImg2_lvl_25.enabled = true;
            StarImg1_lvl_25.enabled = true;


        }

        //rura and lvl 25

        Rura25.enabled = false;
        LvL25.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock25");

        // Unlock25 gates level 25's pair.
        if (Unlocked == 1)
        {
            Rura25.enabled = true;
            LvL25.enabled = true;

        }

        //Level 26
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel26");

        // Level 26 stars come from StarsLevel26.
        StarImg1_lvl_26.enabled = false;
        StarImg2_lvl_26.enabled = false;
        StarImg3_lvl_26.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_26.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_26.enabled = true;
            StarImg1_lvl_26.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_26.enabled = true;
            StarImg2_lvl_26.enabled = true;
            StarImg1_lvl_26.enabled = true;


        }

        //rura and lvl 26

        Rura26.enabled = false;
        LvL26.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock26");

        // Unlock26 must be exactly 1.
        if (Unlocked == 1)
        {
            Rura26.enabled = true;
            LvL26.enabled = true;

        }

        //Level 27
        StarsQuantity = PlayerPrefs.GetInt("StarsLevel27");

        // Level 27 is the last block, and the values it reads are what StarsQuantity and Unlocked
        // keep after Start.
        StarImg1_lvl_27.enabled = false;
        StarImg2_lvl_27.enabled = false;
        StarImg3_lvl_27.enabled = false;

        if (StarsQuantity == 1)
        {
            StarImg1_lvl_27.enabled = true;

        }
        if (StarsQuantity == 2)
        {
            StarImg2_lvl_27.enabled = true;
            StarImg1_lvl_27.enabled = true;

        }

        if (StarsQuantity == 3)
        {
            StarImg3_lvl_27.enabled = true;
            StarImg2_lvl_27.enabled = true;
            StarImg1_lvl_27.enabled = true;


        }

        //rura and lvl 27

        Rura27.enabled = false;
        LvL27.enabled = false;

        Unlocked = PlayerPrefs.GetInt("Unlock27");

        // Unlock27 gates Rura27 and LvL27, the last pair set up in Start.
        if (Unlocked == 1)
        {
            Rura27.enabled = true;
            LvL27.enabled = true;

        }









    }



    
	// Update is called once per frame
	void Update () {

        // This re-reads the saved flag every frame, so a reward earned while the menu is open
        // greys the button out without reloading the scene. Only the exact value 1 disables it.
        // Nothing makes the button interactable again, so it stays greyed out until the scene
        // reloads.
        UnlockedJump = PlayerPrefs.GetInt("SuperJump");

        if (UnlockedJump == 1)
        {
            // Greying out the button also blocks its onClick, so the upgrade cannot be earned
            // twice from this screen.
            btnHigherJump.interactable = false;
        }

       

    }

    /// <summary>
    /// Shows the quit prompt over the menu and disables the Start and Exit button components, so
    /// those two stop reacting to clicks while the prompt is up. The menu canvas itself stays
    /// enabled.
    /// </summary>
    public void PrzyciskWyjscie()
    {

        quitMenu.enabled = true;
        btnStart.enabled = false;
        btnExit.enabled = false;


    }

    /// <summary>
    /// Undoes PrzyciskWyjscie step for step: it hides the prompt and turns both button components
    /// back on.
    /// </summary>
    public void PrzyciskNieWychodz()
    {

        quitMenu.enabled = false;
        btnStart.enabled = true;
        btnExit.enabled = true;
    }

    /// <summary>
    /// Switches from the menu to episode selection and also hides info and the menuReklamy canvas,
    /// so it works from any of those screens. The quit prompt is left as it is.
    /// </summary>
    public void PrzyciskStart()
    {
        episodesSelect.enabled = true;
        menuUI.enabled = false;
        info.enabled = false;
        menuReklamy.enabled = false;


    }

    /// <summary>
    /// Only turns episode selection on. Any canvas already shown keeps its state alongside it.
    /// </summary>
    public void PrzyciskBackEpisodes()
    {
        episodesSelect.enabled = true;
        

    }

    /// <summary>
    /// Returns to the menu by hiding episode selection, info and the menuReklamy canvas. The
    /// loading and quit canvases are not touched.
    /// </summary>
    public void PrzyciskBackToMenu()
    {
        episodesSelect.enabled = false;
        menuUI.enabled = true;
        info.enabled = false;
        menuReklamy.enabled = false;


    }

    /// <summary>
    /// Swaps the menu for the info canvas. PrzyciskBackToMenu leads back, because it hides info.
    /// </summary>
    public void PrzyciskInfo()
    {

        menuUI.enabled = false;


        info.enabled = true;

    }

    /// <summary>
    /// Swaps the menu for the menuReklamy canvas. PrzyciskBackToMenu also hides this one on the way
    /// back.
    /// </summary>
    public void PrzyciskReklamy()
    {
        menuUI.enabled = false;


        menuReklamy.enabled = true;
    }

    /// <summary>
    /// Application.Quit closes a built player and does nothing in the Editor, so this button can
    /// only be checked in a build.
    /// </summary>
    public void PrzyciskTakWyjdz()
    {
        
        Application.Quit();
    }


    /// <summary>
    /// Application.OpenURL passes the address to the operating system's default handler. Nothing in
    /// the menu changes.
    /// </summary>
    public void PrzyciskFacebook()
    {
        
        Application.OpenURL("https://www.facebook.com/example.game");
    }

    /// <summary>
    /// Opens a page outside the game the same way. The menu state and time scale stay as they are.
    /// </summary>
    public void PrzyciskPrivacy()
    {

        Application.OpenURL("http://www.game-site.example/policy.html");
    }

    /// <summary>
    /// Another external page, opened through the system handler.
    /// </summary>
    public void PrzyciskGalbefen()
    {

        Application.OpenURL("http://www.game-site.example");
    }

    public void PrzyciskLevel1()
    {

        // Level 1 loads build index 29 rather than 1, unlike the other levels. Reordering scenes
        // in Build Settings changes which scene this button opens.
        loading.enabled = true;
        //przejście do sceny nr 29
        SceneManager.LoadScene(29);

        // LoadScene completes on the next frame, so this line still runs. It restores normal time,
        // which the new scene inherits because Start set the global scale to 0.
        Time.timeScale = 1;

    }

    public void PrzyciskLevel2()
    {

        // From level 2 on, each level N loads build index N, so the level buttons depend on the
        // Build Settings order.
        loading.enabled = true;
        //przejście do sceny nr 2
        SceneManager.LoadScene(2);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel3()
    {

    // Level 3 shows the loading canvas, loads index 3 and restores time after the request.
    loading.enabled = true;
        //przejście do sceny nr 3
        SceneManager.LoadScene(3);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel4()
    {

    // Level 4 loads index 4. Time is restored after the request, as in PrzyciskLevel1.
    loading.enabled = true;
        //przejście do sceny nr 4
        SceneManager.LoadScene(4);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel5()
    {

        // Level 5 loads index 5.
        loading.enabled = true;
        //przejście do sceny nr 5
        SceneManager.LoadScene(5);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel6()
    {

        // Level 6 loads index 6.
        loading.enabled = true;
        //przejście do sceny nr 6
        SceneManager.LoadScene(6);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel7()
    {

        // Level 7 loads index 7.
        loading.enabled = true;
        //przejście do sceny nr 7
        SceneManager.LoadScene(7);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel8()
    {

        // Level 8 loads index 8.
        loading.enabled = true;
        //przejście do sceny nr 8
        SceneManager.LoadScene(8);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel9()
    {

        // Level 9 loads index 9.
        loading.enabled = true;
        //przejście do sceny nr 9
        SceneManager.LoadScene(9);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel10()
    {

        // Level 10 loads index 10.
        loading.enabled = true;
        //przejście do sceny nr 10
        SceneManager.LoadScene(10);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel11()
    {

        // Level 11 loads index 11.
        loading.enabled = true;
        //przejście do sceny nr 11
        SceneManager.LoadScene(11);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel12()
    {

        // Level 12 loads index 12.
        loading.enabled = true;
        //przejście do sceny nr 12
        SceneManager.LoadScene(12);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel13()
    {

        // Level 13 loads index 13.
        loading.enabled = true;
        //przejście do sceny nr 13
        SceneManager.LoadScene(13);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel14()
    {

        // Level 14 loads index 14.
        loading.enabled = true;
        //przejście do sceny nr 14
        SceneManager.LoadScene(14);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel15()
    {

        // Level 15 loads index 15.
        loading.enabled = true;
        //przejście do sceny nr 15
        SceneManager.LoadScene(15);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel16()
    {
        // Level 16 loads index 16.
        loading.enabled = true;
        //przejście do sceny nr 16
        SceneManager.LoadScene(16);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel17()
    {

        // Level 17 loads index 17.
        loading.enabled = true;
        //przejście do sceny nr 17
        SceneManager.LoadScene(17);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel18()
    {
        // Level 18 loads index 18.
        loading.enabled = true;
        //przejście do sceny nr 18
        SceneManager.LoadScene(18);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel19()
    {
        // Level 19 loads index 19.
        loading.enabled = true;
        //przejście do sceny nr 19
        SceneManager.LoadScene(19);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel20()
    {
        // Level 20 loads index 20.
        loading.enabled = true;
        //przejście do sceny nr 20
        SceneManager.LoadScene(20);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel21()
    {
        // Level 21 loads index 21.
        loading.enabled = true;
        //przejście do sceny nr 21
        SceneManager.LoadScene(21);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel22()
    {
        // Level 22 loads index 22.
        loading.enabled = true;
        //przejście do sceny nr 22
        SceneManager.LoadScene(22);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel23()
    {
        // Level 23 loads index 23.
        loading.enabled = true;
        //przejście do sceny nr 23
        SceneManager.LoadScene(23);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel24()
    {
        // Level 24 loads index 24.
        loading.enabled = true;
        //przejście do sceny nr 24
        SceneManager.LoadScene(24);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel25()
    {
        // Level 25 loads index 25.
        loading.enabled = true;
        //przejście do sceny nr 25
        SceneManager.LoadScene(25);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel26()
    {
        // Level 26 loads index 26.
        loading.enabled = true;
        //przejście do sceny nr 26
        SceneManager.LoadScene(26);

        Time.timeScale = 1;

    }

    public void PrzyciskLevel27()
    {
        // Level 27 loads index 27, the highest level index these buttons use apart from level 1's
        // index 29.
        loading.enabled = true;
        //przejście do sceny nr 27
        SceneManager.LoadScene(27);

        // Without this reset the level would open with the time scale of 0 that Start set, and
        // nothing driven by scaled time would move.
        Time.timeScale = 1;

    }



}
