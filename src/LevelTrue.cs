/*
 * Hides every level object, then shows only the one indexed by the saved levelno.
 */
using UnityEngine;

public class LevelTrue : MonoBehaviour
{
    public static LevelTrue levelTrue;

    public UILabel crash;

    public GameObject[] levels;
    public bool crashed;
    void Start()
    {
        crash.enabled = false;
        levelTrue = this;
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }
        // levelno must be between 0 and levels.Length - 1, or this indexing throws.
        levels[PlayerPrefs.GetInt("levelno")].SetActive(true);
    }
    void Update()
    {
        
    }

   
}
