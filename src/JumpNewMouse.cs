/*
 * Implements drag-to-jump. Pressing the mouse while grounded records a start point; each frame
 * while the button is held, the drag vector is clamped to jumpMax and drawn as a short line; on
 * release, the clamped vector becomes a force on the Rigidbody2D. Contact with "Ground" objects
 * clears isJumping so the next jump can start. A "PowerJump" trigger raises jumpMax to 600 for 500
 * frames, after which it returns to 110 or 100 depending on GameMaster's SuperJump.
 */
using System.Collections;
using UnityEngine;

public class JumpNewMouse : MonoBehaviour
{
    // SKOK*

    public float jumpHeight;
    /// <summary>
    /// jumpMax caps the drag length in screen pixels; jumpLim is the drag length divided by that
    /// cap.
    /// </summary>
    public float jumpMax, jumpLim, actualSpeed;
    public float Down1, Down2, Up1, Up2, jumpStrongUp, jumpStrongLeft, a, b;

    public bool isJumping, clicked;
    AudioSource zrodloDzwieku;
    public AudioClip ladowanie;

    public GameObject player;
    /// <summary>
    /// Starts above 500, so the power-jump countdown in Update stays idle until a PowerJump trigger
    /// sets it to 0.
    /// </summary>
    public int nextJump = 100;
    public int powerJumpTime = 501;

    private GameMaster gm;

    // Use this for initialization
    void Start()
    {
        zrodloDzwieku = GameObject.FindGameObjectWithTag("Sound").GetComponent<AudioSource>();
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();

        if (gm.SuperJump == 1)
        {
            jumpMax = 110;
        }
        else
        {
            jumpMax = 100;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && !isJumping && !clicked)
        {
            Down1 = Input.mousePosition.y;
            Down2 = Input.mousePosition.x;

            // ___ MOUSE LINE ___

            clicked = true;
        }
        if (clicked)
        {
            Up1 = Input.mousePosition.y;
            Up2 = Input.mousePosition.x;

            // Start minus current position, so dragging down and left pushes up and right, like a
            // slingshot.
            jumpStrongUp = Down1 - Up1;
            jumpStrongLeft = Down2 - Up2;

            a = (jumpStrongUp * jumpStrongUp) + (jumpStrongLeft * jumpStrongLeft);
            b = Mathf.Sqrt(a);

            jumpLim = b / jumpMax;

            // Scales the vector back to length jumpMax and keeps its direction: a 300-pixel drag
            // straight down with jumpMax 100 gives jumpLim 3 and jumpStrongUp 100.
            if (jumpLim > 1)
            {
                jumpStrongUp = jumpStrongUp / jumpLim;
                jumpStrongLeft = jumpStrongLeft / jumpLim;
            }

            // Started every frame while the button is held; each line lasts 0.01 seconds, so the
            // guide is rebuilt continuously.
            StartCoroutine(drawMyLine(Color.cyan, 0.01f));
        }

        // ___ MOUSE LINE ___

        // K O N I E C ___ MOUSE LINE ___

        if (Input.GetMouseButtonUp(0) && !isJumping && clicked)
        {

            Up1 = Input.mousePosition.y;
            Up2 = Input.mousePosition.x;

            jumpStrongUp = Down1 - Up1;
            jumpStrongLeft = Down2 - Up2;

            a = (jumpStrongUp * jumpStrongUp) + (jumpStrongLeft * jumpStrongLeft);
            b = Mathf.Sqrt(a);

            jumpLim = b / jumpMax;

            if (jumpLim > 1)
            {
                jumpStrongUp = jumpStrongUp / jumpLim;
                jumpStrongLeft = jumpStrongLeft / jumpLim;
            }

            // The force is jumpHeight times the clamped pixel offset on each axis, applied once on
            // release.
            GetComponent<Rigidbody2D>().AddForce(Vector3.up * jumpHeight * jumpStrongUp);
            GetComponent<Rigidbody2D>().AddForce(Vector3.right * jumpHeight * jumpStrongLeft);
            isJumping = true;
            clicked = false;

        }
        if (powerJumpTime <= 500)
        {

            powerJumpTime += 1;
            // The counter hits 500 on the frame after 499 and restores jumpMax; it runs once more
            // to 501, then stops.
            if (powerJumpTime >= 500)
            {
                if (gm.SuperJump == 1)
                {
                    jumpMax = 110;
                }
                else
                {
                    jumpMax = 100;
                }
                
            }
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Ground")
        {
            actualSpeed = col.relativeVelocity.magnitude;
            // Only impacts faster than 1 play the landing sound, so soft touches stay silent.
            if (actualSpeed > 1f)
            {
                zrodloDzwieku.PlayOneShot(ladowanie);
            }
            isJumping = false;
        }
    }

    void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "Ground")
        {
            isJumping = false;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "PowerJump")
        {
            jumpMax = 600;
            powerJumpTime = 0;
        }
    }


    IEnumerator drawMyLine(Color color, float duration = 0.01f)
    {
        GameObject myLine = new GameObject();
        myLine.transform.position = player.transform.position;

        myLine.AddComponent<LineRenderer>();
        LineRenderer lr = myLine.GetComponent<LineRenderer>();
        lr.material = new Material(Shader.Find("Particles/Alpha Blended"));
        lr.SetColors(color, color);
        lr.SetWidth(0.03f, 0.05f);
        lr.sortingOrder = 10;

        // The line runs from the player to a point opposite the push, offset by 1/100 of the pixel
        // drag.
        Vector3 dragPoint = new Vector3((myLine.transform.position.x - (jumpStrongLeft / 100)), (myLine.transform.position.y - (jumpStrongUp / 100)), 10);

        lr.SetPosition(0, dragPoint);
        lr.SetPosition(1, myLine.transform.position);

        yield return new WaitForSeconds(duration);

        Destroy(lr.material);
        Destroy(myLine);
    }
}
