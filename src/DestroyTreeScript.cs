using UnityEngine;

public class DestroyTreeScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Polled each frame; the tree goes as soon as any Alter has been touched.
        if (Alter.AlterOn)
        {
            Destroy(gameObject);
        }
    }
}
