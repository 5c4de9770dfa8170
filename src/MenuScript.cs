using UnityEngine;

public class MenuScript : MonoBehaviour {
	
	public GameObject truckSelect,settings,main,fact;

	
	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// main is hidden here and never re-shown in this script.
	/// </summary>
	public void Play()
	{
		main.SetActive(false);
		fact.SetActive (true);
		truckSelect.SetActive(true);
	}

	public void Settings()
	{
		main.SetActive(false);
		settings.SetActive(true);
	}


	public void Quit()
	{
		Application.Quit ();
	}


}
