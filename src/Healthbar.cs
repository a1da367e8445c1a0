using UnityEngine.UI;
using UnityEngine;

public class Healthbar : MonoBehaviour
{
    public Health playerHeatlh;
    public Image totalhealthBar;
    public Image currenthealthBar;
    // Start is called before the first frame update
    void Start()
    {
        // Fill divides by 10, so 5 health shows as half full.
        totalhealthBar.fillAmount = playerHeatlh.currentHealth / 10;
    }

    // Update is called once per frame
    void Update()
    {
        currenthealthBar.fillAmount = playerHeatlh.currentHealth / 10;
    }
}
