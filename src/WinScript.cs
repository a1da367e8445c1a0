using UnityEngine;

/// <summary>
/// Any trigger entering it ends the game as won and freezes time.
/// </summary>
public class WinScript : MonoBehaviour
{
    public GameObject winText;
    public bool glowOn;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        Health.gameWin = true;
        winText.SetActive(true);
        SpriteRenderer sprite = transform.Find("Glow").GetComponent<SpriteRenderer>();
        glowOn = true;
        // Time is frozen here, and only Restart sets it back to 1.
        Time.timeScale = 0;
    }
}
