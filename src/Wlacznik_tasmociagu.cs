/*
 * Does the same single-use press as the engine switch, but starts ten wheel joints at once. It
 * plays its sound through an AudioSource assigned in the inspector rather than found by tag.
 */
using UnityEngine;

public class Wlacznik_tasmociagu : MonoBehaviour
{
    private Animator animatorPrzycisk;
    public GameObject guzik;
    public AudioSource zrodloDzwiekuPrzycisk;
    public AudioClip przyciskDzwiek;
    public WheelJoint2D wheel_1, wheel_2, wheel_3, wheel_4, wheel_5, wheel_6, wheel_7, wheel_8, wheel_9, wheel_10;
    // Start is called before the first frame update
    void Start()
    {
        animatorPrzycisk = guzik.GetComponent<Animator>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        przycisk Przycisk = guzik.GetComponent<przycisk>();
        // Once the button's przycisk flag is set, later entries by any collider do nothing.
        if (Przycisk.czyOn() == false)
        {
            animatorPrzycisk.SetTrigger("ON");
            zrodloDzwiekuPrzycisk.PlayOneShot(przyciskDzwiek);

            wheel_1.useMotor = true;
            wheel_2.useMotor = true;
            wheel_3.useMotor = true;
            wheel_4.useMotor = true;
            wheel_5.useMotor = true;
            wheel_6.useMotor = true;
            wheel_7.useMotor = true;
            wheel_8.useMotor = true;
            wheel_9.useMotor = true;
            wheel_10.useMotor = true;

            Przycisk.czyOn(true);
        }
    }
}
