/*
 * Reacts to whatever the player's trigger collider touches and reports it through the shared
 * GameMaster. Stars add points and water drops, and hazards set the death flag. A power-jump
 * pickup tints every child sprite grey, and Update counts frames until it restores white. The
 * level-end trigger sets the finish flag. All sounds go through one AudioSource found by the Sound
 * tag.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    private GameMaster gm;
    private ScoreLevel1 end;
    private AudioSource zrodloDzwieku;
    public bool zdrowie = true;
    public AudioClip zdobycieGwiazdy;
    public AudioClip zdobycieZdrowia;
    public AudioClip ugryzienie;
    public AudioClip krzyk;
    /// <summary>
    /// Frame counter for the power-jump tint. Starting at 500 means no tint is active when the
    /// level begins.
    /// </summary>
    public int powerJumpTimePlayer = 500;

    private Animator animatorGwiazda;
    public GameObject wybuchGracza;

    // Start is called before the first frame update
    void Start()
    {
        // These lookups need objects tagged GameMaster, LevelEnd and Sound in the scene, and every
        // trigger branch below uses them.
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
        end = GameObject.FindGameObjectWithTag("LevelEnd").GetComponent<ScoreLevel1>();
        zrodloDzwieku = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // The counter rises by one per frame, so the grey tint lasts about 500 frames, not a fixed
        // time. From 0 it reaches 500 on the 500th frame and restores white. On the next frame it
        // goes to 501 and stops counting.
        if(powerJumpTimePlayer <= 500)
        {
            powerJumpTimePlayer = powerJumpTimePlayer + 1;

            if (powerJumpTimePlayer >= 500)
            {
                foreach (SpriteRenderer child in GetComponentsInChildren<SpriteRenderer>())
                {
                    child.material.color = Color.white;
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Star"))
        {
            animatorGwiazda = col.GetComponent<Animator>();
            animatorGwiazda.SetTrigger("zdobycieGwiazdy");
            zrodloDzwieku.PlayOneShot(zdobycieGwiazdy);

            gm.waterDrop++;
            gm.points = gm.points + 1000;
            // Disabling the collider stops a second pickup while the object lingers for 3 seconds
            // with its animation.
            col.enabled = false;
            Destroy(col.gameObject, 3);
        }

        if (col.CompareTag("StarSmall"))
        {
            animatorGwiazda = col.GetComponent<Animator>();
            animatorGwiazda.SetTrigger("zdobycieGwiazdy");
            zrodloDzwieku.PlayOneShot(zdobycieGwiazdy);

            gm.points = gm.points + 1000;
            col.enabled = false;
            Destroy(col.gameObject, 3);
        }
        

        if (col.tag == "Energy")
        {
            // Each hazard branch sets gm.dead, plays the scream and removes the player after 0.5
            // seconds.
            gm.dead = true;
            zrodloDzwieku.PlayOneShot(krzyk);
            Destroy(gameObject, 0.5f);
        }
        
        if (col.tag == "Enemy")
        {
            gm.dead = true;
            zrodloDzwieku.PlayOneShot(krzyk);
            Destroy(gameObject, 0.5f);
        }

        if (col.tag == "Dead")
        {

            gm.dead = true;
            zrodloDzwieku.PlayOneShot(krzyk);
            Destroy(gameObject, 0.5f);
        }

        if (col.CompareTag("PowerJump"))
        {
            zrodloDzwieku.PlayOneShot(ugryzienie);
            powerJumpTimePlayer = 0;

            foreach (SpriteRenderer child in GetComponentsInChildren<SpriteRenderer>())
            {
                child.material.color = Color.grey;
            }
            Destroy(col.gameObject);
        }

        // Level 27 also needs gm.gameover. ScoreLevel1 applies the same condition before saving
        // results.
        if (col.CompareTag("LevelEnd") && gm.waterDrop >= 3)
        {
            if(end.levelNumber == 27)
            {
                if(gm.gameover == true)
                {
                    gm.finish = true;
                }
            }
            else
            {
                gm.finish = true;
            }

        }

    }
}
