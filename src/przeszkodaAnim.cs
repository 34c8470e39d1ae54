/*
 * A breakable obstacle whose health, DoZniszczenia, drops by the relative speed of each collision.
 * As its health falls it switches its animator to the damage states Stan2 and Stan3. At zero or
 * below it awards points, spawns a points animation and an explosion, and destroys itself. A
 * trigger tagged Energy destroys it at once with the same rewards.
 */
using UnityEngine;

public class przeszkodaAnim : MonoBehaviour
{
    public float DoZniszczenia;
    private float uderzenie;
    private float stanPoczatkowy;
    // Set by the hit that breaks the obstacle, so later contacts in the same frame score nothing.
    private bool zniszczona;

    public GameObject przeszkoda;
    private Animator animatorPrzeszkoda;
    public AudioClip uderzeniePrzeszkody;

    private AudioSource zrodloDzwieku;
    public AudioClip AudioWybuch;

    public int pointsQuantity;
    public GameObject pointsAnim;
    public GameObject wybuch;
    private GameMaster gm;


    // Start is called before the first frame update
    void Start()
    {
        animatorPrzeszkoda = przeszkoda.GetComponent<Animator>();
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
        zrodloDzwieku = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
        // The starting health is kept so that the damage thresholds are fractions of it.
        stanPoczatkowy = DoZniszczenia;

    }


    void OnCollisionEnter2D(Collision2D collision)
    {
        uderzenie = collision.relativeVelocity.magnitude;
        DoZniszczenia = DoZniszczenia - uderzenie;
        // Only impacts faster than 2 play the hit sound, but every impact removes health.
        if (collision.relativeVelocity.magnitude > 2)
        {
            zrodloDzwieku.PlayOneShot(uderzeniePrzeszkody, 20f);
        }

        // Example with starting health 10: a hit at speed 4 leaves 6, which lies within 30% to
        // 70%, so Stan2. Another hit at 4 leaves 2, so Stan3. A third leaves -2, and the obstacle
        // breaks. These triggers are set again on every collision that lands in a range.
        if (DoZniszczenia <= stanPoczatkowy * 0.7 && DoZniszczenia > stanPoczatkowy * 0.3)
        {
            animatorPrzeszkoda.SetTrigger("Stan2");
        }
        if (DoZniszczenia <= stanPoczatkowy * 0.3)
        {
            animatorPrzeszkoda.SetTrigger("Stan3");
        }

        if (DoZniszczenia <= 0 && !zniszczona)
        {
            zniszczona = true;

            pointsAnim.transform.position = przeszkoda.transform.position;
            Instantiate(pointsAnim);

            gm.points = gm.points + pointsQuantity;

            wybuch.transform.position = przeszkoda.transform.position;
            zrodloDzwieku.PlayOneShot(AudioWybuch, 20f);
            Instantiate(wybuch);


            Destroy(gameObject);
        }

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Energy") && !zniszczona)
        {
            zniszczona = true;
            pointsAnim.transform.position = przeszkoda.transform.position;
            Instantiate(pointsAnim);

            gm.points = gm.points + pointsQuantity;

            wybuch.transform.position = przeszkoda.transform.position;
            zrodloDzwieku.PlayOneShot(AudioWybuch, 20f);
            Instantiate(wybuch);


            Destroy(gameObject);
        }
    }

}
