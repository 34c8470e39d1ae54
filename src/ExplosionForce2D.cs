/*
 * Pushes this Rigidbody2D away from any trigger tagged "ExplosionForce" it enters, with force 1500
 * falling linearly to zero at radius 10.
 */
using UnityEngine;

public class ExplosionForce2D : MonoBehaviour {

    Vector3 explosionPlace;

    float Power = 15f;
    float Radius = 10f;

    // Use this for initialization
    void Start () {
		
	}

    public static void AddExplosionForce(Rigidbody2D body, float expForce, Vector3 expPosition, float expRadius)
    {
        var dir = (body.transform.position - expPosition);
        // E.g. distance 4, radius 10: calc is 0.6, so the push is 1500 × 0.6 = 900; at or past the
        // radius it clamps to 0.
        float calc = 1 - (dir.magnitude / expRadius);
        if (calc <= 0)
        {
            calc = 0;
        }
        body.AddForce(dir.normalized * expForce * calc);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("ExplosionForce"))
        {
            explosionPlace = col.transform.position;
            AddExplosionForce(GetComponent<Rigidbody2D>(), Power * 100, explosionPlace, Radius);
        }
    }
}
