using UnityEngine;

/// <summary>
/// Snaps the camera to Yeenk each frame, keeping its own z so the view stays in front.
/// </summary>
public class CameraScript : MonoBehaviour
{
    public float smoothTime = 0.8f;
    public Transform Yeenk;
    /// <summary>
    /// These velocities are never read here.
    /// </summary>
    private float xVelocity;
    private float yVelocity;
    // Start is called before the first frame update
    void Start()
    {
        transform.position = new Vector3(Yeenk.transform.position.x, Yeenk.transform.position.y, transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(Yeenk.transform.position.x, Yeenk.transform.position.y, transform.position.z);
    }
}
