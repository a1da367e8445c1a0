using UnityEngine;

/// <summary>
/// Like Alter, but its flag clears the trees on the winning path.
/// </summary>
public class WinAlterScript : MonoBehaviour
{
    public GameObject WinAlterText;
    public static bool WinAlterOn;
    // Start is called before the first frame update
    void Start()
    {
        // Reset on load so a restart does not keep the path open.
        WinAlterOn = false;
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
            WinAlterOn = true;
            WinAlterText.SetActive(true);
        }
    }
}
