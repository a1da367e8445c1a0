using UnityEngine;

/// <summary>
/// Hides the altar text once the player walks onto this path.
/// </summary>
public class PathScript : MonoBehaviour
{
    public GameObject AlterText;
    // Start is called before the first frame update
    void Start()
    {
        AlterText.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

        private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("Player"))
        {
            AlterText.SetActive(false);
        }
    }
}
