/*
 * Controls the player: reads movement axes, tracks one of four facings, roots it while melee (Jump
 * axis) or e is held, fires one arrow at a time in the facing direction, and feeds all state to
 * the Animator. FixedUpdate moves the Rigidbody2D using the speed set in Update. Once the
 * game-over flag is set, time freezes and input is ignored.
 */
using UnityEngine;

public class YeenkScript : MonoBehaviour

{
    public float moveSpeed = 2.5f;

    public Rigidbody2D rb;

    public Animator animator;

    Vector2 movement;

    bool faceUp;
    bool faceRight;
    bool faceLeft;
    /// <summary>
    /// One facing flag is true at a time; starting down, an arrow fired before any movement goes
    /// down.
    /// </summary>
    bool faceDown = true;
    bool attack;
    bool bowAttack;
    public GameObject Arrowprefab;
    /// <summary>
    /// Number of objects tagged arrow in the scene, refreshed each frame.
    /// </summary>
    float count;
    public float arrowSpeed;

    // Start is called before the first frame update
    void Start()
    {
        arrowSpeed = 4;
    }

    // Update is called once per frame
    void Update()
    {
        if (Health.gameOver)
        {
            Time.timeScale = 0;
            return;
        }

        count = GameObject.FindGameObjectsWithTag("arrow").Length;

        movement.x = Input.GetAxisRaw("Horizontal");
        movement.y = Input.GetAxisRaw("Vertical");

        // Speed resets to 2.5 each frame unless Jump is held, so the e check must follow it to
        // keep the player still while aiming.
        if (Input.GetAxisRaw("Jump") > 0)
        {
            attack = true;
            moveSpeed = 0;
        }
        else
        {
            attack = false;
            moveSpeed = 2.5f;
        }

        // Holding e roots the player.
        if (Input.GetKey("e"))
        {
            bowAttack = true;
            moveSpeed = 0;
        }
        if (Input.GetKeyDown("e"))
        {
            // Fires only when no arrow exists, so one is in flight at a time; it is destroyed
            // after 2 s or on hitting an Enemy.
            if (count <= 0)
            {
                GameObject arrow = Instantiate(Arrowprefab, transform.position, transform.rotation);

                // Up keeps the prefab's own rotation; down, left and right rotate it 180, 90 and
                // 270 degrees about z to match its velocity.
                if (faceDown)
                {
                    arrow.transform.Rotate(0.0f, 0.0f, 180.0f);
                    arrow.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -arrowSpeed);

                }
                else if (faceLeft)
                {
                    arrow.transform.Rotate(0.0f, 0.0f, 90.0f);
                    arrow.GetComponent<Rigidbody2D>().velocity = new Vector2(-arrowSpeed, 0);
                }
                else if (faceUp)
                {
                    arrow.GetComponent<Rigidbody2D>().velocity = new Vector2(0, arrowSpeed);
                }
                else if (faceRight)
                {
                    arrow.transform.Rotate(0.0f, 0.0f, 270.0f);
                    arrow.GetComponent<Rigidbody2D>().velocity = new Vector2(arrowSpeed, 0);
                }

                Destroy(arrow, 2);

            }




        }
        else if (!Input.GetKey("e"))
        {
            bowAttack = false;
        }

        // x is checked first, so diagonal input faces left or right.
        if (movement.x < 0)
         {
            faceLeft = true;
            faceDown = false;
            faceUp = false;
            faceRight = false;
        }
         else if (movement.x > 0)
        {
            faceLeft = false;
            faceDown = false;
            faceUp = false;
            faceRight = true;
        }
        else if (movement.y > 0)
        {
            faceLeft = false;
            faceDown = false;
            faceUp = true;
            faceRight = false;
        }
        else if (movement.y < 0)
        {
            faceLeft = false;
            faceDown = true;
            faceUp = false;
            faceRight = false;
        }

        
     


        animator.SetFloat("Horizontal", movement.x);
        animator.SetFloat("Vertical", movement.y);
        animator.SetFloat("Speed", movement.magnitude);
        animator.SetBool("FacingRight", faceRight);
        animator.SetBool("FacingLeft", faceLeft);
        animator.SetBool("FacingUp", faceUp);
        animator.SetBool("FacingBack", faceDown);
        animator.SetBool("Attack", attack);
        animator.SetBool("BowAttack", bowAttack);
        animator.SetBool("gameOver", Health.gameOver);
    }

    // FixedUpdate is called at a fixed time step and is the preferred way to apply movement to a rigidbody
    void FixedUpdate()
    {
        // Moves by speed × fixed step per physics tick, e.g. 2.5 units/s at 0.02 s gives 0.05
        // units.
        rb.MovePosition(rb.position + movement * moveSpeed * Time.fixedDeltaTime);
    }

}
