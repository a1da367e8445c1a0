/*
 * Holds the player's health, losing one point per entry into an Enemy trigger; at zero it sets the
 * shared game-over flag, after which each frame shows the game-over text and freezes time.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    [SerializeField] private float startingHealth = 5;
    public float currentHealth { get; private set; }

    public BoxCollider2D playerCollider;
    /// <summary>
    /// False after a hit until the player leaves any trigger, so one overlap costs one point.
    /// </summary>
    private bool hasLeftCollider;

    public GameObject gameOverText;
    public GameObject resetText;
    public static bool gameOver;
    public static bool gameWin;

    private void Awake()
    {
        currentHealth = startingHealth;
        hasLeftCollider = true;
    }

    public void TakeDamage(float damage)
    {
        // Clamped to 0..startingHealth, so damage never drives health below zero.
        currentHealth = Mathf.Clamp(currentHealth - damage, 0,  startingHealth);

        if (currentHealth > 0)
        {
            gameOver = false;
        }
        else 
        {
            gameOver = true;    
        }
    }

    void Update()
    {
        if (gameOver)
        {
            gameOverText.SetActive(true);
            Time.timeScale = 0;
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (hasLeftCollider)
        {
            if (collision.tag.Equals("Enemy"))
            {
                TakeDamage(1);
                hasLeftCollider = false;
             }
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {

        hasLeftCollider = true;

    }
}
