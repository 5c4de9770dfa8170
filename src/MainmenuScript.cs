/*
 * Switches a Unity menu between main menu, settings, level selection, vehicle selection and store
 * by turning panel GameObjects on and off, and shows the coin total stored in PlayerPrefs. Update
 * polls the "levelObj" pref each frame: 1 forces level selection and 0 forces the main menu. Each
 * button handler first writes 2 so that Update stops imposing a layout. Update also records in
 * backStore which screen was last visible, and StoreBack uses it to leave the store. Quitting or
 * destroying the object resets "levelObj" to 0.
 */
using UnityEngine;

public class MainmenuScript : MonoBehaviour {

	public GameObject Mainmenu, so, Settings, Levelselection, mainitems, coins, store, vehicles, selectionItems;
	public UILabel totalCoinsLabel;

	/// <summary>
	/// 0 means no screen recorded, 1 the main menu, 2 vehicle selection and 3 level selection;
	/// Update sets it and StoreBack reads it and resets it.
	/// </summary>
	int backStore = 0;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so only the first run grants 100 coins, and the
		// "installed" flag stops a later run from granting them again.
		if (PlayerPrefs.GetInt ("installed") == 0) {
			PlayerPrefs.SetInt("totalCash", 100);
			PlayerPrefs.SetInt ("installed", 1);
		}

		mainitems.SetActive (true);
		so.SetActive (true);
		Mainmenu.SetActive (true);
		coins.SetActive (true);
		totalCoinsLabel.text = PlayerPrefs.GetInt ("totalCash").ToString ();
		Settings.SetActive(false);
		Levelselection.SetActive(false);
		store.SetActive (false);
		vehicles.SetActive (false);
		selectionItems.SetActive (false);
	
	}

	// Update is called once per frame
	public void Update () {

		totalCoinsLabel.text = PlayerPrefs.GetInt ("totalCash").ToString ();

		// These blocks run every frame while the pref is 0 or 1, so any panel a button turns on
		// would be hidden again on the next frame unless the handler first sets "levelObj" to 2.
		if (PlayerPrefs.GetInt ("levelObj") == 1) {
			mainitems.SetActive (false);
			so.SetActive (false);
			Levelselection.SetActive (true);
			Mainmenu.SetActive (false);
			Settings.SetActive (false);
			store.SetActive (false);
			vehicles.SetActive (false);
			selectionItems.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("levelObj") == 0) {
			mainitems.SetActive (true);
			so.SetActive (true);
			Levelselection.SetActive (false);
			Mainmenu.SetActive (true);
			Settings.SetActive (false);
			store.SetActive (false);
			vehicles.SetActive (false);
			selectionItems.SetActive (false);
		
			
		}
		
		// Vehicles is checked last, so it wins if several panels are active. Store() hides all
		// three panels, so while the store is open none of these lines fires and backStore keeps
		// the screen seen before it. For example, from vehicle selection backStore is 2, and
		// StoreBack then shows vehicles again.
		if (Mainmenu.activeSelf) {backStore = 1;}
		if (Levelselection.activeSelf) {backStore = 3;}
		if (vehicles.activeSelf) {backStore = 2;}

		totalCoinsLabel.text = PlayerPrefs.GetInt ("totalCash").ToString ();
	}



	public void playMain()
	{	PlayerPrefs.SetInt ("levelObj", 2);
		
		mainitems.SetActive (false);
		so.SetActive (false);
		Levelselection.SetActive (false);
		Mainmenu.SetActive (false);
		Settings.SetActive (false);
		store.SetActive(false);
		vehicles.SetActive (true);
		selectionItems.SetActive (true);
		coins.SetActive (true);		
	}

	public void settingsClose()
	{	PlayerPrefs.SetInt ("levelObj", 2);
		
		Levelselection.SetActive (false);
		Mainmenu.SetActive (true);
		mainitems.SetActive (true);
		so.SetActive (true);
		Settings.SetActive (false);
		Levelselection.SetActive (false);
		store.SetActive(false);
		vehicles.SetActive (false);
		selectionItems.SetActive (false);		
		coins.SetActive (true);
	}

	/// <summary>
	/// Mainmenu stays active while its items, the so panel and the coins are hidden, so the
	/// settings panel shows over the bare main menu.
	/// </summary>
	public void settingson()
	{	PlayerPrefs.SetInt ("levelObj", 2);

		Levelselection.SetActive (false);
		Mainmenu.SetActive(true);
		Settings.SetActive(true);
		Levelselection.SetActive(false);
		mainitems.SetActive(false);
		so.SetActive(false);
		store.SetActive (false);
		vehicles.SetActive (false);
		selectionItems.SetActive (false);		
		coins.SetActive (false);
	}
	/// <summary>
	/// Gives the same layout as playMain and returns to vehicle selection.
	/// </summary>
	public void backLevelSelection()
	{	PlayerPrefs.SetInt ("levelObj", 2);
		
		mainitems.SetActive (false);
		so.SetActive (false);
		Levelselection.SetActive (false);
		Mainmenu.SetActive (false);
		Settings.SetActive (false);
		Levelselection.SetActive (false);
		store.SetActive(false);
		vehicles.SetActive (true);
		selectionItems.SetActive (true);
		coins.SetActive (true);		
		

	}
	public void backTruckSel()
	{	PlayerPrefs.SetInt ("levelObj", 2);

		mainitems.SetActive (true);
		so.SetActive (true);
		Levelselection.SetActive (false);
		Mainmenu.SetActive (true);
		Settings.SetActive (false);
		Levelselection.SetActive (false);
		store.SetActive(false);
		vehicles.SetActive (false);
		selectionItems.SetActive (false);		
		coins.SetActive (true);

	}

	public void Store()
	{	PlayerPrefs.SetInt ("levelObj", 2);

		mainitems.SetActive (false);
		so.SetActive (false);
		Levelselection.SetActive (false);
		Mainmenu.SetActive (false);
		Settings.SetActive (false);
		Levelselection.SetActive (false);
		store.SetActive (true);
		vehicles.SetActive (false);
		selectionItems.SetActive (false);		
		coins.SetActive (false);
	}

	/// <summary>
	/// When backStore is 0, no branch runs and the panels stay as they are. Each branch resets
	/// backStore to 0, so the later ifs fail and only one branch runs.
	/// </summary>
	public void StoreBack()
	{	PlayerPrefs.SetInt ("levelObj", 2);

		if (backStore == 1) {	
			mainitems.SetActive (true);
			so.SetActive (true);
			Levelselection.SetActive (false);
			Mainmenu.SetActive (true);
			Settings.SetActive (false);
			Levelselection.SetActive (false);
			store.SetActive (false);
			vehicles.SetActive (false);
			selectionItems.SetActive (false);		
			coins.SetActive (true);
			backStore = 0;
		}
		
		if (backStore == 2) {			
			mainitems.SetActive (false);
			so.SetActive (false);
			Levelselection.SetActive (false);
			coins.SetActive(true);
			Mainmenu.SetActive (false);
			Settings.SetActive (false);
			store.SetActive (false);
			vehicles.SetActive (true);
			selectionItems.SetActive (true);		
			backStore = 0;
		}

		if (backStore == 3) {
			
			
			mainitems.SetActive (false);
			so.SetActive (false);
			Levelselection.SetActive (true);
			Mainmenu.SetActive (false);
			Settings.SetActive (false);
			store.SetActive (false);
			vehicles.SetActive (false);
			selectionItems.SetActive (false);		
			coins.SetActive (true);
			backStore = 0;
		}
		
		


	}
	/// <summary>
	/// Resetting to 0 makes Update show the main menu the next time this script runs.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.SetInt ("levelObj", 0);
	}


	public void Quit()
	{
		Application.Quit ();
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt ("levelObj", 0);
	}


}
