using UnityEngine;

/// <summary>
/// Raises the static AlterOn flag when the player steps on it, which DestroyTreeScript watches to
/// clear the path.
/// </summary>
public class Alter : MonoBehaviour
{
    public GameObject AlterText;
    public static bool AlterOn;
    // Start is called before the first frame update
    void Start()
    {
        // Reset on scene load so a restart does not keep an earlier unlock.
        AlterOn = false;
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
            AlterOn = true;
            AlterText.SetActive(true);
        }
    }
}
