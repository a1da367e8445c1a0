using UnityEngine;

/// <summary>
/// Keeps the minimap object over the given camera in x and y, at z of 0.
/// </summary>
public class MinimapScript : MonoBehaviour
{
    public Transform Camera;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(Camera.transform.position.x, Camera.transform.position.y, 0);
    }
}
