/*
 * Each frame, shows the back and front flip counts on two labels and, while BodyTrigger.status is
 * false, checks for at least six of each. On success it disables the truck's
 * Motorcycle_Controller, stores 60 coins and state 0, and loads ResultScene. Otherwise it stores
 * state 1 and sets the static flip flag. Levels 28 to 30 also start the timer and need time left.
 */
using UnityEngine;

public class FlipCountScript : MonoBehaviour
{

    public static FlipCountScript fCount;
    public UILabel textFlipComplete;
    public UILabel textFlipFail;
    public UILabel backFText;
    public UILabel frontFText;
    public int backF;
    public int frontF;
    public int levelnum;

    public static bool flip;

	public int Back;

	public int Front;
    // Use this for initialization
    void Start()
    {
        // The labels are found by object name, so objects named BackF and FrontF must exist in the
        // scene, or GetComponent is called on null.
        fCount = this;
        backFText = GameObject.Find("BackF").GetComponent<UILabel>();
        frontFText = GameObject.Find("FrontF").GetComponent<UILabel>();
    }

    // Update is called once per frame
    void Update()
    {
        backFText.text = "BackFlips:" + backF;
        frontFText.text = "FrontFlips:" + frontF;
        if (!BodyTrigger.status)
        {
            // Only levels 28, 29 and 30 take this branch. Six of each flip with timeLeft at 0
            // still falls to the fail case.
            if (levelnum > 27 && levelnum < 31)
            {
                TimerScript.timer.running = 1;
                if (backF >= 6 && frontF >= 6 && TimerScript.timer.timeLeft > 0)
                {
                    GameObject.FindWithTag("truck").GetComponent<Motorcycle_Controller>().enabled = false;
                    PlayerPrefs.SetInt("coins", 60);
                    PlayerPrefs.SetInt("state", 0);
                    Application.LoadLevel("ResultScene");
                }
                else
                {
                    // Until the goal is met, state stays 1 every frame, so a result scene loaded
                    // now reads as a fail.
                    PlayerPrefs.SetInt("state", 1);
                    flip = true;
                }
            }
            else if (backF >= 6 && frontF >= 6)
            {
                Debug.Log("Flips Completed");
                GameObject.FindWithTag("truck").GetComponent<Motorcycle_Controller>().enabled = false;
                PlayerPrefs.SetInt("coins", 60);
                PlayerPrefs.SetInt("state", 0);
                Application.LoadLevel("ResultScene");
            }
            else
            {
                flip = true;
                PlayerPrefs.SetInt("state", 1);
            }
        }
    }
}
