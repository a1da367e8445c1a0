using UnityEngine;

/// <summary>
/// Swaps itself for the openDoor prefab when the player arrives after the tutorial.
/// </summary>
public class doorOpen : MonoBehaviour
{
    public Transform openDoor;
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
        if (TutorialScript.tutorialComplete && other.tag.Equals("Player"))
        {
            print("hi");
            // Spawn before Destroy so the open door takes this exact place and rotation.
            Instantiate(openDoor, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
