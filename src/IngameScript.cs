/*
 * Pause sets timeScale to 0 and shows the paused panel, and PauseClose reverses both. Home and
 * Reload load scenes.
 */
using UnityEngine;

public class IngameScript : MonoBehaviour {

    public GameObject paused;
	// Use this for initialization
	void Start () {
        paused.SetActive(false);
	}

    public void Pause()
    {
        Time.timeScale = 0;
        paused.SetActive(true);
    }
    public void Home()
    {
        Application.LoadLevel("MainMenu");
        // timeScale stays set across a scene load, so it is reset here to keep the next scene from
        // starting frozen.
        Time.timeScale = 1;
    }
    public void Reload()
    {
        Application.LoadLevel("GamePlay");
        Time.timeScale = 1;

    }
    public void PauseClose()
    {
        Time.timeScale = 1;
        paused.SetActive(false);
    }

}
