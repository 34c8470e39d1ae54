/*
 * Destroys the enemy przeciwnik when its trigger is touched by a collider tagged Dead or Energy,
 * with the same effects in both cases. It spawns a points animation and an explosion at the
 * enemy's position, adds pointsQuantity to gm.points and plays an explosion sound through the
 * shared Sound source.
 */
using UnityEngine;

public class Zdrowie : MonoBehaviour
{
    public GameObject pointsAnim;
    public GameObject wybuch;
    public GameObject przeciwnik;

    private GameMaster gm;
    private AudioSource zrodloDzwieku;
    public AudioClip AudioWybuch;
    public int pointsQuantity;
    

    // Start is called before the first frame update
    void Start()
    {
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
        zrodloDzwieku = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();

    }
    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "Dead")
        {
            // Each template is repositioned before Instantiate so that its copy appears where the
            // enemy was, before the enemy is destroyed.
            pointsAnim.transform.position = przeciwnik.transform.position;
            Instantiate(pointsAnim);

            gm.points = gm.points + pointsQuantity;

            wybuch.transform.position = przeciwnik.transform.position;
            zrodloDzwieku.PlayOneShot(AudioWybuch, 20f);
            Instantiate(wybuch);

            Destroy(przeciwnik.gameObject);
        }

        if (col.tag == "Energy")
        {
            pointsAnim.transform.position = przeciwnik.transform.position;
            Instantiate(pointsAnim);

            gm.points = gm.points + pointsQuantity;

            wybuch.transform.position = przeciwnik.transform.position;
            zrodloDzwieku.PlayOneShot(AudioWybuch, 20f);
            Instantiate(wybuch);
            Destroy(przeciwnik.gameObject);
        }

    }
}
