using UnityEngine;

public class LevelWinScript : MonoBehaviour {

    public UILabel coinText;
    public UILabel totalText;

    public GameObject win;
    public GameObject fail;
	    // Use this for initialization
	void Start ()
    {
        // Any state other than 0 or 1 leaves both panels hidden.
        if (PlayerPrefs.GetInt("state") == 0)
        {
            win.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("state") == 1)
        {
            fail.SetActive(true);
        }
        coinText.text = string.Empty + PlayerPrefs.GetInt("coins");
        // Clearing coins once they are counted means a later load adds nothing again.
        PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + PlayerPrefs.GetInt("coins"));//adding a data to totalcoins
        PlayerPrefs.SetInt("coins", 0);
        totalText.text = string.Empty + PlayerPrefs.GetInt("totalCash");
	}
	
	// Update is called once per frame
	void Update () {

        
	
	}

    public void Next()
    {
        // Records the finished level under its own number as key (level 3 gives "3" = 1), then
        // advances levelno, which stays at 29 after the last of the 30 levels.
        PlayerPrefs.SetInt(string.Empty + PlayerPrefs.GetInt("levelno"), 1);
        PlayerPrefs.SetInt("levelno", Mathf.Min(PlayerPrefs.GetInt("levelno") + 1, 29));
        Application.LoadLevel("GamePlay");
    }
    public void Reload()
    {
        Application.LoadLevel("GamePlay");
    }
    public void Home()
    {
        Application.LoadLevel("MainMenu");
    }
}
