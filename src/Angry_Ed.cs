/*
 * Plays a one-time explosion when the player enters this trigger: it fires "Active" on the
 * delayed-explosion animator and "Burned" on ED's animator and plays the clip through the
 * AudioSource tagged "Sound"; the exploded flag makes later entries do nothing.
 */
using UnityEngine;

public class Angry_Ed : MonoBehaviour {

    public GameObject ED;
    private Animator animatorED;

    public GameObject wybuchOpozniony;
    private Animator animatorWybuchOpozniony;

    AudioSource zrodloDzwieku;
    public AudioClip AudioWybuch;

    bool exploded = false;

    // Use this for initialization
    void Start()
    {
        animatorED = ED.GetComponent<Animator>();
        animatorWybuchOpozniony = wybuchOpozniony.GetComponent<Animator>();
        zrodloDzwieku = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player") && !exploded)
        {
            exploded = true;
            animatorWybuchOpozniony.SetTrigger("Active");
            animatorED.SetTrigger("Burned");
            zrodloDzwieku.PlayOneShot(AudioWybuch, 20);
        }
    }

}
