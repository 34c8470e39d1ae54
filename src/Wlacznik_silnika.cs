/*
 * Turns on the motor of one wheel joint the first time any collider enters this trigger, playing
 * the guzik button's press animation and sound once. The button's przycisk flag keeps later
 * entries from repeating it.
 */
using UnityEngine;

public class Wlacznik_silnika : MonoBehaviour
{

    private Animator animatorPrzycisk;
    public GameObject guzik;
    private AudioSource zrodloDzwiekuPrzycisk;
    public AudioClip przyciskDzwiek;
    public WheelJoint2D wheel;

    // Start is called before the first frame update
    void Start()
    {
        animatorPrzycisk = guzik.GetComponent<Animator>();
        zrodloDzwiekuPrzycisk = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // There is no tag check, so a collider of any kind presses the button.
        przycisk Przycisk = guzik.GetComponent<przycisk>();

        if (Przycisk.czyOn() == false)
        {
            animatorPrzycisk.SetTrigger("ON");
            zrodloDzwiekuPrzycisk.PlayOneShot(przyciskDzwiek);

            wheel.useMotor = true;

            Przycisk.czyOn(true);
        }
    }
}
