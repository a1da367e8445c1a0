using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Reloads the current scene and clears the static game-over state.
/// </summary>
public class Restart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void resetGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // Time.timeScale and static fields outlive a scene load, so both are reset here.
        Time.timeScale = 1;
        Health.gameOver = false;
        print("buttonworks");

    }
}
