/*
 * Destroys this obstacle with a splash sound at volume scale 5 when it enters a trigger tagged
 * Lava. The sound plays through the shared AudioSource found by the Sound tag.
 */
using UnityEngine;

public class przeszkodaMetalowa : MonoBehaviour
{
    public GameObject przeszkoda;

    private AudioSource zrodloDzwieku;
    public AudioClip pluskLavy;

    // Start is called before the first frame update
    void Start()
    {
        zrodloDzwieku = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Lava"))
        {
            zrodloDzwieku.PlayOneShot(pluskLavy, 5f);
            Destroy(gameObject);
        }
    }
}
