/*
 * Fires a dynamite charge once when its lever trigger is entered by anything not tagged Energy. It
 * spawns an explosion at the dynamite, plays the sound, destroys the dynamite and records the
 * lever as used in its przycisk component.
 */
using UnityEngine;

public class detonator : MonoBehaviour
{
    public GameObject dynamit;
    public GameObject wybuch;
    private Animator animatorDzwignia;
    public GameObject dzwignia;
    private AudioSource zrodloDzwiekuDynamit;
    public AudioClip dynamitDzwiek;

    // Start is called before the first frame update
    void Start()
    {
        animatorDzwignia = dzwignia.GetComponent<Animator>();
        zrodloDzwiekuDynamit = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!other.CompareTag("Energy"))
        {
            przycisk Przycisk = dzwignia.GetComponent<przycisk>();
            if (Przycisk.czyOn() == false)
            {
                animatorDzwignia.SetTrigger("On");
                wybuch.transform.position = dynamit.transform.position;
                Instantiate(wybuch);

                zrodloDzwiekuDynamit.PlayOneShot(dynamitDzwiek);

                Destroy(dynamit);
                // After this the lever's collider blocks instead of triggering, and the przycisk
                // flag also stops any repeat.
                dzwignia.GetComponent<Collider2D>().isTrigger = false;

                Przycisk.czyOn(true);
            }

        }

    }

}
