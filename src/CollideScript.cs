using UnityEngine;

/// <summary>
/// Clears the static doorRender flag once the player enters this trigger.
/// </summary>
public class CollideScript : MonoBehaviour
{
    public static bool doorRender;
    // Start is called before the first frame update
    void Start()
    {
       // Reset on load so a reloaded scene starts with the door shown.
       doorRender = true;
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("Player"))
        {
            print("enter");
            doorRender = false;
        }
    }
}
