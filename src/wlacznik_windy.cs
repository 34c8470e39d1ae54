/*
 * Runs the lift motor only while the player stays in this trigger, making the button's body
 * non-kinematic and turning the wheel motor on. Leaving the trigger reverts both.
 */
using UnityEngine;

public class wlacznik_windy : MonoBehaviour
{
    public AudioSource zrodloDzwiekuPrzycisk;
    public WheelJoint2D wheel;
    public Rigidbody2D guziczek;


    // Start is called before the first frame update
    void Start()
    {
        // Replaces any inspector value with this object's own Rigidbody2D.
        guziczek = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            guziczek.isKinematic = false;
            wheel.useMotor = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            guziczek.isKinematic = true;
            wheel.useMotor = false;
        }
    }

}
