/*
 * On a space press, damages every collider on the enemy layers within attackRange of the attack
 * point; the circle is drawn in the editor when selected.
 */
using UnityEngine;

public class PlayerCombat : MonoBehaviour
{
    public Transform attackPoint;
    public float attackRange = 0.5f;
    public LayerMask enemyLayers;
    public int attackDamage = 1;
   
    // Update is called once per frame
    void Update()
    {
       
        if (Input.GetKeyDown("space"))
        { 
            Attack();
            
        }
        
    }
     void Attack()
    {

        Collider2D[] hitEnemies = Physics2D.OverlapCircleAll(attackPoint.position, attackRange, enemyLayers);

        foreach(Collider2D enemy in hitEnemies)
        {
            // Each hit collider must carry an Enemy component.
            enemy.GetComponent<Enemy>().TakeDamage(attackDamage);
        }
    }

    private void OnDrawGizmosSelected()
    {
        if(attackPoint == null)
        {
            return;
        }

        Gizmos.DrawWireSphere(attackPoint.position, attackRange);
    }

}
