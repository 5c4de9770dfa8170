using UnityEngine;

public class LevelUnlockScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	void Update () {
        // Every frame, this mirrors levelno into levelLockNo.
        PlayerPrefs.SetInt("levelLockNo", PlayerPrefs.GetInt("levelno"));
	}
}
