/*
 * Moves a character by setting its Rigidbody2D velocity from the WASD keys each frame and tells
 * the Animator its facing and whether it moves.
 */
using UnityEngine;

namespace Cainos.PixelArtTopDown_Basic
{
    public class TopDownCharacterController : MonoBehaviour
    {
        public float speed;

        private Animator animator;

        private void Start()
        {
            animator = GetComponent<Animator>();
        }

        private void Update()
        {
            var v = Vector2.zero;

            // A wins over D when both are held; W wins over S below in the same way.
            if (Input.GetKey(KeyCode.A))
            {
                v.x = -1;
                animator.SetInteger("Direction", 3);

            }
            else if (Input.GetKey(KeyCode.D))
            {
                v.x = 1;
                animator.SetInteger("Direction", 2);
            }

            // Vertical keys set Direction after horizontal ones, so diagonal movement shows the up
            // or down facing.
            if (Input.GetKey(KeyCode.W))
            {
                v.y = 1;
                animator.SetInteger("Direction", 1);
            }
            else if (Input.GetKey(KeyCode.S))
            {
                v.y = -1;
                animator.SetInteger("Direction", 0);
            }

            // Normalizing keeps diagonal speed equal to straight speed; zero input stays zero.
            v.Normalize();

            animator.SetBool("IsMoving", v.magnitude > 0);

            GetComponent<Rigidbody2D>().velocity = speed * v;
        }
    }
}
