/*
 * Provides button click handlers that load scenes by build index, reload the current scene, open
 * store links, quit the app, and show or hide dialog objects passed in from the button setup.
 */
using UnityEngine;

public class UIButtonHelper : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	// Button OnClick function
	public void Load_Level(int load_level)
	{
		Debug.Log("[UIButtonHelper]           Load_Level");
		Application.LoadLevel(load_level);
	}

	public void More_Apps(string More_Apps)
	{
		Debug.Log("[UIButtonHelper]           More_Apps");
		Application.OpenURL(AGameUtils.MORE_APPS_URL);
	}


	// Onclick ofRated Us
	public void Rate_Us(GameObject Rate_us_dialogue, GameObject GameOver_Dilogue){

		Debug.Log ("[UIButtonHelper]           Rate_Us");
		// The rated flag is saved to disk before the rating link opens, so it persists if the app
		// leaves the foreground.
		PlayerPrefs.SetString("rateUs", "rated");
		PlayerPrefs.Save();
		AGameUtils.rateUsLink();
		// Swaps the dialogs: the game-over dialog comes back and the rating dialog closes.
		GameOver_Dilogue.SetActive (true);
		Rate_us_dialogue.SetActive (false);

	}

	public void Exit_Yes(){
		
		Debug.Log ("[UIButtonHelper]           Exit_Yes");
		// Application.Quit has no effect when running in the editor.
		Application.Quit ();

	}

	public void Exit_No(GameObject Exit_Dilougue){

		Debug.Log ("[UIButtonHelper]           Exit_No");
		Exit_Dilougue.SetActive (false);

	}
		
	public void LoadNext_Level(int load_level)
	{
		Debug.Log("[UIButtonHelper]           LoadNext_Level");
		Application.LoadLevel(load_level);
	}


	public void Restart_Level(GameObject next){
		
		Debug.Log ("[UIButtonHelper]           Restart_Level");
		// Reloading the current scene index resets all of its objects to their scene state.
		Application.LoadLevel (Application.loadedLevel);
	}


	public void SetActive_True(GameObject obj)
	{
		
		obj.SetActive (true);
	}
	
	public void SetActive_False(GameObject obj)
	{
		
		obj.SetActive (false);
	}


}
