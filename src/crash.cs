using UnityEngine;

public class crash : MonoBehaviour
{
	public GameObject gameOverDialouge;
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnCollisionEnter (Collision collidedObject)
	{
		if (collidedObject.gameObject.tag == "Cars") {
			// Readers of "levelState" must compare against this exact stored string.
			PlayerPrefs.SetString ("levelState", "falied");
			Debug.Log("LevelManager--> CRASH");
			gameOverDialouge.SetActive(true);
		}
		
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
