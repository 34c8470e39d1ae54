using UnityEngine;
using Xunit;

// The stand-in's state is static, like Unity's: one test at a time, each from a reset.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test starts from a fresh engine.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
    }
}

/// <summary>
/// Does the host's part for a test: the objects of a scene as the editor would build them, and the
/// contacts that physics would deliver.
/// </summary>
public static class Host
{
    public static GameObject Make(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    /// <summary>
    /// A script on its own object, its empty references wired as the editor would.
    /// </summary>
    public static T Script<T>(string tag = "Untagged") where T : MonoBehaviour
    {
        T script = Make(typeof(T).Name, tag).AddComponent<T>();
        Engine.Wire(script);
        return script;
    }

    /// <summary>
    /// An object with the tag and a trigger collider.
    /// </summary>
    public static Collider2D Body(string tag)
    {
        Collider2D collider = Make(tag, tag).AddComponent<Collider2D>();
        collider.isTrigger = true;
        return collider;
    }

    public static Animator Animated(string name)
    {
        return Make(name).AddComponent<Animator>();
    }

    public static void Enter(Collider2D a, Collider2D b)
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
        gm = Host.Script<GameMaster>("GameMaster");
        gm.levelNumberGM = number;
        end = Host.Body("LevelEnd");
        score = end.gameObject.AddComponent<ScoreLevel1>();
        score.levelNumber = number;
        score.Star1 = star1;
        score.Star2 = star2;
        score.Star3 = star3;
        sound = Host.Make("Sound", "Sound").AddComponent<AudioSource>();
        music = Host.Make("Music", "Music").AddComponent<AudioSource>();
    }

    /// <summary>
    /// The player: its collider, body and Player script, with sounds wired.
    /// </summary>
    public Collider2D Player()
    {
        Collider2D player = Host.Body("Player");
        player.gameObject.AddComponent<Rigidbody2D>();
        Engine.Wire(player.gameObject.AddComponent<Player>());
        return player;
    }

    /// <summary>
    /// The player as JumpNewMouse drives it, created after the GameMaster.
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
        Collider2D star = Host.Body(tag);
        star.gameObject.AddComponent<Animator>();
        return star;
    }

    /// <summary>
    /// The player collects three Stars, a frame after each.
    /// </summary>
    public static void CollectThreeStars(Collider2D player)
    {
        for (int i = 0; i < 3; i++)
        {
            Host.Enter(player, Star());
            Engine.RunFrame();
        }
    }
}
