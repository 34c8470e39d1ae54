/*
 * Handles the level's reactor: the first "ExplosionForce" trigger that touches it spawns points,
 * energy and explosion objects at its position, adds 5000 to GameMaster.points and swaps in the
 * destroyed sprite. Update then counts frames from that moment and sets GameMaster.gameover once
 * 150 have passed.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

    public GameObject pointsAnimation;

    public GameObject reactor;
    public GameObject energia;
    public GameObject eksplozja;
    private GameMaster gm;
    public SpriteRenderer reactorImage;
    public Sprite reactorDestroyed;
    bool destroyed;
    int TimeToEnd;
    
    // Use this for initialization
    void Start ()
    {
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
    }
	
	// Update is called once per frame
	void Update () {
        if (destroyed)
        {
            // Counts frames, not seconds, so the real delay depends on frame rate; once it passes
            // 150, gameover is set again on every frame.
            TimeToEnd += 1;
        }
        if (TimeToEnd >= 150)
        {
            gm.gameover = true;
        }
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        // Only the first hit counts: a destroyed reactor gives no more points or effects.
        if (col.CompareTag("ExplosionForce") && !destroyed)
        {
            pointsAnimation.transform.position = reactor.transform.position;
            Instantiate(pointsAnimation);
            gm.points += 5000;
            energia.transform.position = reactor.transform.position;
            Instantiate(energia);
            eksplozja.transform.position = reactor.transform.position;
            Instantiate(eksplozja);
            destroyed = true;
            reactorImage.sprite = reactorDestroyed;
        }
    }
}
