/*
 * Tracks an enemy's health, lowered by player melee through TakeDamage and by arrow triggers; at
 * zero it plays the death animation, disables itself and is destroyed 0.6 s later.
 */
using UnityEngine;

public class Enemy : MonoBehaviour

{
    public int maxHealth = 2;
    public int currentHealth;
    bool isDead = false;

    public Animator animator;

    // Start is called before the first frame update
    void Start()
    {
        currentHealth = maxHealth;

    }

    // Update is called once per frame
    void Update()
    {
        if (currentHealth <= 0)
        {
            Die();
        }

    }

    public void TakeDamage(int damage)
    {
        currentHealth -= damage;

        animator.SetTrigger("Damage");

        if (currentHealth <= 0)
        {
            Die();
            // A melee kill sets the shared tutorial flag that the barrier and door scripts read.
            TutorialScript.tutorialComplete = true;
        }
    }


    public void Die()
    {
        Debug.Log("Enemy died");
        animator.SetBool("isDead", true);

        GetComponent<Collider2D>().enabled = false;

        // Disabling the component stops Update, so Die is not called again on later frames.
        this.enabled = false;

        isDead = true;

        Destroy(gameObject, 0.6f);

    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("arrow"))
        {
            print("works");
            currentHealth--;
        }
    }
}
