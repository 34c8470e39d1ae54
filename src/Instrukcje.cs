/*
 * Shows an instruction panel while the player is inside this trigger, firing the Animator trigger
 * "on" on entry and "znikanie" on exit; other tags have no effect.
 */
using UnityEngine;

public class Instrukcje : MonoBehaviour {

    public GameObject Instrukcja;
    private Animator animatorInstrukcja;

    // Use this for initialization
    void Start()
    {
        animatorInstrukcja = Instrukcja.GetComponent<Animator>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            animatorInstrukcja.SetTrigger("on");
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            animatorInstrukcja.SetTrigger("znikanie");
        }
    }

}
