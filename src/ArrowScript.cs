using UnityEngine;

/// <summary>
/// An arrow removes itself on its first contact with an enemy.
/// </summary>
public class ArrowScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("Enemy"))
        {
            // Enemy.OnTriggerEnter2D also sees this contact and takes the damage.
            Destroy(gameObject);
        }
    }
}
