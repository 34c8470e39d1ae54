// Does Unity's part for level 1 (scene 29) on the stand-in in stubs/: builds the objects of the
// level's scene that the scripts use, with the editor's values, runs frames, and plays as a
// player would. Every value printed is read from the scripts' objects.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Kept in static fields because Hud() reads the GameMaster's point and best-score texts after
    /// each step.
    /// </summary>
    static GameMaster gm;
    /// <summary>
    /// The HUD whose drop images, star images and panels the steps below count and print.
    /// </summary>
    static MenuHUD hud;

    public static void Main()
    {
        // Reset forgets all objects, prefs and timers, makes scene 29 the active one and sets the
        // resolution to 1920x1080.
        Engine.Reset(29);
        // Set after Reset, because Reset would otherwise put the screen back to 1920x1080.
        Screen.SetResolution(1280, 720, true);

        gm = Tagged("GameMaster").AddComponent<GameMaster>();
        gm.levelNumberGM = 1;
        // Wire gives each empty public reference of the script its own object or asset. It leaves
        // GameObject references alone, so those must be set by hand.
        Engine.Wire(gm);

        Collider2D levelEnd = Trigger("LevelEnd");
        ScoreLevel1 score = levelEnd.gameObject.AddComponent<ScoreLevel1>();
        score.levelNumber = 1;
        score.Star1 = 1000;
        score.Star2 = 2000;
        score.Star3 = 2900;

        foreach (string tag in new[] { "Sound", "Music", "EndMusicCompleted", "EndMusicFailed" })
        {
            Tagged(tag).AddComponent<AudioSource>();
        }

        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<FixedWidthCamera>();

        GameObject player = Tagged("Player");
        Collider2D playerCollider = player.AddComponent<Collider2D>();
        Rigidbody2D body = player.AddComponent<Rigidbody2D>();
        Engine.Wire(player.AddComponent<Player>());
        JumpNewMouse jump = player.AddComponent<JumpNewMouse>();
        jump.jumpHeight = 8;
        // Set here because Wire never fills a GameObject field.
        jump.player = player;
        Engine.Wire(jump);

        Collider2D ground = Tagged("Ground").AddComponent<Collider2D>();
        // The index i is not used: this makes three separate trigger objects, each tagged "Star".
        Collider2D[] stars = Enumerable.Range(1, 3).Select(i => Trigger("Star")).ToArray();
        foreach (Collider2D star in stars)
        {
            star.gameObject.AddComponent<Animator>();
        }

        hud = new GameObject("HUD").AddComponent<MenuHUD>();
        Engine.Wire(hud);
        TipMenu tip = new GameObject("Tip").AddComponent<TipMenu>();
        Engine.Wire(tip);

        // The first frame runs Awake on every script, then Start on each enabled one, then Update.
        Engine.RunFrame();
        Console.WriteLine("Level 1 opens (scene 29)");
        Console.WriteLine($"  tip window shown: {tip.MenuTip.enabled}, camera size: {camera.GetComponent<Camera>().orthographicSize:F2}");
        Hud();

        Console.WriteLine("1. The player presses Play on the tip window");
        tip.PrzyciskPlayTip();
        Engine.RunFrame();
        Console.WriteLine($"  tip window shown: {tip.MenuTip.enabled}");

        Console.WriteLine("2. The player drags the mouse from (640, 360) to (560, 250) and lets go");
        // mouseButtonDown and mouseButtonUp are cleared after each frame. So the press, the drag
        // with the button held, and the release each take their own frame.
        Engine.mousePosition = new Vector3(640, 360, 0);
        Engine.mouseButtonDown = true;
        Engine.RunFrame();
        Engine.mousePosition = new Vector3(560, 250, 0);
        Engine.RunFrame();
        // This takes the first object, in creation order, that has a LineRenderer.
        LineRenderer aim = Engine.Objects.Select(o => o.GetComponent<LineRenderer>()).First(l => l != null);
        Console.WriteLine($"  aim line from {aim.GetPosition(0)} to {aim.GetPosition(1)}");
        Engine.mouseButtonUp = true;
        Engine.RunFrame();
        // totalForce is the sum of every AddForce call on the player's body so far.
        Console.WriteLine($"  force of the jump: {body.totalForce} (jumpMax {jump.jumpMax}), in the air: {jump.isJumping}");
        // The player sees a relative velocity of (0, -4) and the ground sees (0, 4).
        Engine.Collide("OnCollisionEnter2D", playerCollider, ground, new Vector2(0, -4));
        Engine.RunFrame();
        Console.WriteLine($"  lands on the ground, in the air: {jump.isJumping}");

        Console.WriteLine("3. The player touches three stars");
        foreach (Collider2D star in stars)
        {
            // The contact reaches both objects only while both colliders are enabled and on active
            // objects.
            Engine.Trigger("OnTriggerEnter2D", playerCollider, star);
            Engine.RunFrame();
            Hud();
        }

        Console.WriteLine("4. The player touches the level's end");
        Engine.Trigger("OnTriggerEnter2D", playerCollider, levelEnd);
        // Two frames are run because a coroutine started in the first frame resumes no earlier
        // than the next one.
        Engine.RunFrames(2);
        Hud();
        Console.WriteLine($"  level complete shown: {hud.LevelCompleted.enabled}, its points:{gm.levelCompletedText.text} best:{gm.highScoreTextLC.text}");
        Console.WriteLine($"  stars lit: {new[] { hud.StarImage1, hud.StarImage2, hud.StarImage3 }.Count(s => s.enabled)}, high-score badge: {hud.HiScoreImage.enabled}, time scale: {Time.timeScale}");
        Console.WriteLine($"  saved: pointsLevel1 {PlayerPrefs.GetInt("pointsLevel1")}, StarsLevel1 {PlayerPrefs.GetInt("StarsLevel1")}, Unlock2 {PlayerPrefs.GetInt("Unlock2")}");
    }

    static GameObject Tagged(string tag)
    {
        // The name and the tag are the same string; the constructor adds the object to
        // Engine.Objects.
        return new GameObject(tag) { tag = tag };
    }

    static Collider2D Trigger(string tag)
    {
        Collider2D collider = Tagged(tag).AddComponent<Collider2D>();
        // Marked as a trigger because the steps above reach these colliders through
        // Engine.Trigger.
        collider.isTrigger = true;
        return collider;
    }

    static void Hud()
    {
        // Counts how many of the three drop images are enabled.
        int drops = new[] { hud.Drop1, hud.Drop2, hud.Drop3 }.Count(d => d.enabled);
        Console.WriteLine($"  points:{gm.pointText.text}  drops shown: {drops}  best:{gm.highScoreText.text}");
    }
}
