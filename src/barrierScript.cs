using UnityEngine;

public class barrierScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame, so the barrier vanishes the frame the tutorial finishes.
        if (TutorialScript.tutorialComplete)
        {
            Destroy(gameObject);
        }
    }
}
