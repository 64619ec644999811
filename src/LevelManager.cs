using UnityEngine;

public class LevelManager : MonoBehaviour
{
	public GameObject levelFailedDialog;

	public void levelFailed (GameObject obj)
	{
		Debug.Log ("LevelManager--> level failed by " + obj.name);
		PlayerPrefs.SetString ("levelState", "falied");
		levelFailedDialog.SetActive (true);
	}
}
