using UnityEngine;

/// <summary>
/// Keeps a shared one-shot "pressed" flag. Scripts that use it check the flag before acting and set
/// it afterwards.
/// </summary>
public class przycisk : MonoBehaviour
{
    /// <summary>
    /// The flag starts as false, and nothing sets it back.
    /// </summary>
    private bool przyciskOn;
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    //Metoda, która zmienia stan przycisku: czy włączony, czy nie
    public void czyOn(bool przyciskOn)
    {
        this.przyciskOn = przyciskOn;
    }   

    //Metoda, która pobiera informację o stanie przycisku, czy jest włączony, czy nie
    public bool czyOn()
    {
        return przyciskOn;
    }

}
