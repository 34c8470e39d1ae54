/*
 * Waits five seconds after start, then loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Intro : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        Invoke("DoMenu", 5f);
	}


    public void DoMenu ()
    {
        SceneManager.LoadScene(1);
    }
}
