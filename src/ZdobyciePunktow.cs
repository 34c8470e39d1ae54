/*
 * When the player touches this trigger, spawns a points animation at the treasure and removes this
 * object three seconds later.
 */
using UnityEngine;

public class ZdobyciePunktow : MonoBehaviour
{
    public GameObject pointsAnimation;
    public GameObject skarb;
    

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            // The template is moved first because Instantiate copies its position.
            pointsAnimation.transform.position = skarb.transform.position;
            Instantiate(pointsAnimation);
            Destroy(gameObject, 3);
        }
    }
}
