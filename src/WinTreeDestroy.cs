using UnityEngine;

/// <summary>
/// Removes itself as soon as the win altar flag is raised.
/// </summary>
public class WinTreeDestroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (WinAlterScript.WinAlterOn)
        {
            Destroy(gameObject);
        }
    }
}
