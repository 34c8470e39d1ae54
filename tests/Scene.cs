using UnityEngine;
using Xunit;

// The stand-in's state is static, like Unity's: one test at a time, each from a reset.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the host's part for a test: a fresh engine, and the objects of a scene as the editor
/// would build them.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
    }

    protected static GameObject Make(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    /// <summary>
    /// A script on its own object, its empty references wired as the editor would.
    /// </summary>
    protected static T Script<T>(string tag = "Untagged") where T : MonoBehaviour
    {
        T script = Make(typeof(T).Name, tag).AddComponent<T>();
        Engine.Wire(script);
        return script;
    }

    protected static Collider2D Body(string name, string tag)
    {
        return Make(name, tag).AddComponent<Collider2D>();
    }

    protected static void Enter(Collider2D a, Collider2D b)
    {
        Engine.Trigger("OnTriggerEnter2D", a, b);
    }
}

/// <summary>
/// The objects of a level's scene that the scripts look up by tag.
/// </summary>
public class Level
{
    public readonly GameMaster gm;
    public readonly ScoreLevel1 score;
    public readonly Collider2D end;
    public readonly AudioSource sound;
    public readonly AudioSource music;

    public Level(int number = 1, int star1 = 1000, int star2 = 2000, int star3 = 3000)
    {
        gm = new GameObject("GameMaster") { tag = "GameMaster" }.AddComponent<GameMaster>();
        gm.levelNumberGM = number;
        Engine.Wire(gm);
        end = new GameObject("LevelEnd") { tag = "LevelEnd" }.AddComponent<Collider2D>();
        end.isTrigger = true;
        score = end.gameObject.AddComponent<ScoreLevel1>();
        score.levelNumber = number;
        score.Star1 = star1;
        score.Star2 = star2;
        score.Star3 = star3;
        sound = new GameObject("Sound") { tag = "Sound" }.AddComponent<AudioSource>();
        music = new GameObject("Music") { tag = "Music" }.AddComponent<AudioSource>();
    }

    /// <summary>
    /// The player: its collider, body and Player script, with sounds wired.
    /// </summary>
    public Collider2D Player()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        Engine.Wire(player.AddComponent<Player>());
        return player.AddComponent<Collider2D>();
    }

    /// <summary>
    /// The player as JumpNewMouse drives it, started after the GameMaster.
    /// </summary>
    public JumpNewMouse Jumper(float jumpHeight = 5)
    {
        JumpNewMouse jump = Player().gameObject.AddComponent<JumpNewMouse>();
        jump.jumpHeight = jumpHeight;
        jump.player = jump.gameObject;
        Engine.Wire(jump);
        return jump;
    }

    /// <summary>
    /// A Star pickup: a trigger with its animation.
    /// </summary>
    public static Collider2D Star(string tag = "Star")
    {
        var star = new GameObject(tag) { tag = tag };
        star.AddComponent<Animator>();
        Collider2D collider = star.AddComponent<Collider2D>();
        collider.isTrigger = true;
        return collider;
    }
}
