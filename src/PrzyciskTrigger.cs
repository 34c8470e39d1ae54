/*
 Dostosowanie skryptu Klasy przycisk.cs do przycisków wyzwalaczy, które znajdują się na 
 większości poziomów gry.
 Każde z wystąpień triggera na poziomach różni się animacjami oraz dzwiękami, które są 
 wyzwalane w takim samym momencie.
 */

using UnityEngine;

public class PrzyciskTrigger : MonoBehaviour
{
    private Animator animatorObiekt;    //obiekt klasy Animator, w którym przechowywana jest animacja drzwi 
    private Animator animatorPrzycisk;  //obiekt klasy Animator, w którym przechowywana jest animacja drzwi przycisku

    public GameObject guzik;    // obiekt: przycisk
    public GameObject obiekt;   // obiekt: drzwi powiązane z guzikiem
    public AudioSource zrodloDzwiekuPrzycisk;   //źródło odtawrzanego dźwięku
    public AudioClip przyciskDzwiek;    //odtwarzany dżwięk wciśniecia przycisku
    public AudioClip bramaDzwiek;   //odtwarzany dźwięk otwiwrania drzwi

    // Start is called before the first frame update
    void Start()
    {
        animatorPrzycisk = guzik.GetComponent<Animator>();
        animatorObiekt = obiekt.GetComponent<Animator>();
    }

    /// <summary>
    /// This fires for every collider that enters, but only a collider tagged "Player" presses the
    /// button.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other) //funkcja wyzwalana w chwili kontaktu triggera z kolizja gracza
    {
        if (other.tag == "Player") // jeżeli gracz wszedł w trigger
        {
            przycisk Przycisk = guzik.GetComponent<przycisk>(); //pobranie skryptu przycisk
            // The przycisk flag makes this a one-shot: later entries replay neither the animations
            // nor the sounds.
            if (Przycisk.czyOn() == false) // warunek - przycisk nie jest jeszcze włączony
            {
                animatorPrzycisk.SetTrigger("On");  //włączenie animacji wcisnięcia przycisku
                // Both clips are played with PlayOneShot on one source, so the button and gate
                // sounds overlap and do not cut each other off.
                zrodloDzwiekuPrzycisk.PlayOneShot(przyciskDzwiek);  //zagranie dźwięku przycisku
                animatorObiekt.SetTrigger("Open");  //włączenie animacji otwierania bramy
                zrodloDzwiekuPrzycisk.PlayOneShot(bramaDzwiek); //zagranie dźwięku otwierania bramy
                // The flag is set last. Any script sharing the same guzik sees it pressed from
                // here on.
                Przycisk.czyOn(true);   //zapisanie informacji do skryptu przycisk, że jest "ON"
            }
        }
    }
}
