using UnityEngine;

/// <summary>
/// Hides the win altar text when the player reaches this path.
/// </summary>
public class WinPathScript : MonoBehaviour
{
    public GameObject WinAlterText;
    // Start is called before the first frame update
    void Start()
    {
        WinAlterText.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

        private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("Player"))
        {
            WinAlterText.SetActive(false);
        }
    }
}
