/*
 * Shows or hides the piorun object once at start from the PlayerPrefs key PiorunActive: it is
 * visible only when the key stores exactly 1, and hidden otherwise or when the key is unset.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Piorun : MonoBehaviour
{
    public GameObject piorun;
    public int PiorunActive;
    // Start is called before the first frame update
    void Start()
    {
        PiorunActive = PlayerPrefs.GetInt("PiorunActive", 0);

        if (PiorunActive == 1)
        {
            piorun.SetActive(true);
        }
        else
        {
            piorun.SetActive(false);
        }
    }
}
