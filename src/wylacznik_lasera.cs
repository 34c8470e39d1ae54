/*
 * Switches the laser off once: when any 2D collider enters this trigger and the przycisk on guzik
 * is not yet on, guzik's animator gets ON, a sound plays, and the laser's animator gets OFF.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class wylacznik_lasera : MonoBehaviour {

    private Animator animatorPrzycisk;
    public GameObject guzik;

    private AudioSource zrodloDzwiekuPrzycisk;
    public AudioClip przyciskDzwiek;

    public GameObject laser;
    private Animator animatorLaser;

    void Start () {
        animatorPrzycisk = guzik.GetComponent<Animator>();
        animatorLaser = laser.GetComponent<Animator>();
        // Start requires an object tagged Sound that carries an AudioSource.
        zrodloDzwiekuPrzycisk = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
    }
	
	void OnTriggerEnter2D (Collider2D other) {
        przycisk przyc = guzik.GetComponent<przycisk>();
		
		if(!przyc.czyOn())
		{
			animatorPrzycisk.SetTrigger("ON");
			zrodloDzwiekuPrzycisk.PlayOneShot(przyciskDzwiek);
			animatorLaser.SetTrigger("OFF");
			// Setting the state blocks every later trigger from repeating this.
			przyc.czyOn(true);
		}
	}
}
