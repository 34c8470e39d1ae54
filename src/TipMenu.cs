/*
 W tym pliku zawarta jest klasa TipMenu, która pozwala na:
    - wyświetlenie okna z poradami na początku grania na danym poziomie
    - zamknięcie okna z poradami przyciskiem startu gry
 */
using UnityEngine;
using UnityEngine.UI;

public class TipMenu : MonoBehaviour
{
    public Canvas MenuTip;  //zmienna przecowująca canvas - Okno porad  
    public Button btnPlayTip;   //przycisk startu gry za Oknem porad

    

    // Start is called before the first frame update
    void Start()
    {
        // The Canvas reference from the inspector is replaced with the Canvas found on the same
        // object, so this Canvas is shown at the start of every level.
        MenuTip = MenuTip.GetComponent<Canvas>(); //pobranie canvasu
        MenuTip.enabled = true;   //włączenie pokazu canvasu
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides the tip window. It is meant to be hooked to btnPlayTip in the editor.
    /// </summary>
    public void PrzyciskPlayTip()
    {
        MenuTip.enabled = false; // metoda wyłączająca okno porad
    }
}
