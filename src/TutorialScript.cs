/*
 * Runs a step-by-step tutorial: a welcome prompt for five seconds, then prompts for up, down,
 * left, right, melee (space) and shoot (e) in that order, each shown until its key is used. Each
 * step's flag clears itself and arms the next, while its prompt is hidden and the next one shown,
 * so one prompt is visible at a time. Passing the last step sets the static tutorialComplete flag,
 * read by other scripts to open the way, and clearing firstTime stops all further checks.
 */
using UnityEngine;

public class TutorialScript : MonoBehaviour
{
    public GameObject WelcomeText;
    public GameObject FowardText;
    public GameObject BackwardsText;
    public GameObject LeftText;
    public GameObject RightText;
    public GameObject hitText;
    public GameObject ShootText;
    /// <summary>
    /// Seconds since Start; Start resets it to 0, overriding any inspector value.
    /// </summary>
    public float time;
    bool firstTime;
    bool ForwardfirstTime;
    bool BackwardfirstTime;
    bool LeftfirstTime;
    bool RightfirstTime;
    bool ShootfirstTime;
    bool hitFirstTime;
    /// <summary>
    /// Static so other scripts can read it; Start sets it false whenever this script starts, and an
    /// Enemy melee kill can also set it true.
    /// </summary>
    public static bool tutorialComplete;
    // Start is called before the first frame update
    void Start()
    {
        hitFirstTime = false;
        ShootfirstTime = false;
        ForwardfirstTime = false;
        BackwardfirstTime = false;
        LeftfirstTime = false;
        RightfirstTime = false;
        tutorialComplete = false;
        firstTime = true;
        WelcomeText.SetActive(true);
        FowardText.SetActive(false);
        ShootText.SetActive(false);
        hitText.SetActive(false);
        BackwardsText.SetActive(false);
        LeftText.SetActive(false);
        RightText.SetActive(false);
        time = 0;
    }

    // Update is called once per frame
    void Update()
    {
        time = time + Time.deltaTime;
        if (firstTime)
        {
            // The prompt is switched on once, in the frame that passes 5 s.
            if (time > 5.0f && time - Time.deltaTime <= 5.0f)
            {
                WelcomeText.SetActive(false);
                FowardText.SetActive(true);
                ForwardfirstTime = true;
            }

            // GetKey counts a held key, so a key already down when the prompt appears passes the
            // step at once; since later steps are checked in the same frame, holding w and s
            // together clears both.
            if (ForwardfirstTime )
            {
                if (Input.GetKey("w") || Input.GetKey("up"))
                {
                    FowardText.SetActive(false);
                    BackwardsText.SetActive(true);
                    ForwardfirstTime = false;
                    BackwardfirstTime = true;
                   
                }
            }
             
            if (BackwardfirstTime)
            {
                if (Input.GetKey("s") || Input.GetKey("down"))
                {
                    BackwardsText.SetActive(false);
                    LeftText.SetActive(true);
                    BackwardfirstTime = false;
                    LeftfirstTime = true;
                   
                }
            }

            if (LeftfirstTime)
            {
                if (Input.GetKey("a") || Input.GetKey("left"))
                {
                    LeftText.SetActive(false);
                    RightText.SetActive(true);
                    LeftfirstTime = false;
                    RightfirstTime = true;
                    
                }
            }

            if (RightfirstTime)
            {
                if (Input.GetKey("d") || Input.GetKey("right"))
                {
                    RightText.SetActive(false);
                    RightfirstTime = false;
                    hitFirstTime = true;
                    hitText.SetActive(true);
                }
            }

            if (hitFirstTime)
            {
                // GetKeyDown needs a fresh press, so holding space from earlier does not count.
                if (Input.GetKeyDown("space"))
                {
                    hitText.SetActive(false);
                    hitFirstTime = false;
                    ShootfirstTime = true;
                    ShootText.SetActive(true);
                }
            }

            if (ShootfirstTime)
            {
                if (Input.GetKey("e"))
                {
                    ShootfirstTime = false;
                    // Clearing firstTime skips every tutorial check from here on.
                    firstTime = false;
                    tutorialComplete = true;
                    ShootText.SetActive(false);
                }
            }
        }
    }
}
