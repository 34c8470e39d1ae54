using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks the object it is on.
/// </summary>
public class Damgraf : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
