/*
 * Drives an enemy's walk animation from its AIPath velocity, feeding direction and a moving flag
 * to the Animator each frame.
 */
using UnityEngine;

using Pathfinding;

public class EnemyGFX : MonoBehaviour
{
    public Animator animator;

    public bool Moving;
    public AIPath aiPath;

    // Update is called once per frame
    void Update()
    {
        // Counts as moving once either axis reaches 0.01 in size.
        if (aiPath.velocity.x >= 0.01 || aiPath.velocity.x <= -0.01 || aiPath.velocity.y >= 0.01 || aiPath.velocity.y <= -0.01)
        {
            Moving = true;
        }
        else
        {
        Moving = false; 
        }

        animator.SetFloat("Horizontal", aiPath.velocity.x);
        animator.SetFloat("Vertical", aiPath.velocity.y);

        animator.SetBool("isMoving", Moving);
    }
}
