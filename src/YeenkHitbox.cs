using UnityEngine;

/// <summary>
/// Damages health on enemy contact; only an enemy exit rearms the next hit.
/// </summary>
public class YeenkHitbox : MonoBehaviour
{
    Health health;

    public bool hasLeftCollider;

    // Start is called before the first frame update
    void Start()
    {
        health = GetComponent<Health>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (hasLeftCollider)
        {
            if (collision.CompareTag("Enemy"))
            {
                health.TakeDamage(1);
                hasLeftCollider = false;
            }
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Enemy"))
        {
            hasLeftCollider = true;
        }
    }
}
