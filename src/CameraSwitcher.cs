/*
 * Toggles between two camera setups on each touch-down of this object's DialogButton. Mode 0 shows
 * cameras2, the dashboard and the steering sprite, and hides the selected car. Mode 1 shows
 * cameras, the car chosen by TruckSelectionScript.selectedBus and the other joystick sprite.
 * OnEnable hides cameras2 and the dashboard and subscribes the handler, and OnDisable unsubscribes
 * it.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour
{
		public GameObject dashboard;
		public GameObject[] cameras;
		public GameObject[] cars;
		public GameObject[] cameras2;
		
		
		public GameObject joystick;

		/// <summary>
		/// Because this is static, the mode carries over between instances and scene loads. It
		/// starts at 1, so the first press shows cameras.
		/// </summary>
		public static int currentIndex = 1;

		// Use this for initialization
		void Start ()
		{
		}

		void OnEnable ()
		{

				// This loop runs over cameras.Length but indexes cameras2, so cameras2 must be at
				// least as long as cameras.
				for (int i = 0; i < cameras.Length; i++) {
						cameras2 [i].SetActive (false);
						dashboard.SetActive (false);}
			
						gameObject.GetComponent<DialogButton> ().TouchDown_Click_Event += switchCamera;
		
	}
	// Update is called once per frame
	void Update ()
	{
	
	}

	void switchCamera (GameObject obj)
	{
		if (currentIndex == 0) {
			for (int i = 0; i < cameras.Length; i++) {
				cameras [i].SetActive (false);
				
				
				
			}
			for (int i = 0; i < cameras.Length; i++) {
				cameras2 [i].SetActive (true);
				
				
			}

			for (int i = 0; i < cameras.Length; i++) {
				
				cars [TruckSelectionScript.selectedBus].SetActive (false);
				
				
			}
			dashboard.SetActive (true);
			joystick.GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("2D/gameplay/gameplay_image/steering", typeof(Sprite));
			currentIndex = 1;
		} else if (currentIndex == 1) {
			for (int i = 0; i < cameras.Length; i++) {
				cameras2 [i].SetActive (false);
				
				
			}
			for (int i = 0; i < cameras.Length; i++) {
				joystick.GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("2D/gameplay/gameplay_image/c", typeof(Sprite));
				
				cameras [i].SetActive (true);
				
				
			}
			
			for (int i = 0; i < cameras.Length; i++) {
				
				cars [TruckSelectionScript.selectedBus].SetActive (true);
				
				
			}
			dashboard.SetActive (false);
			currentIndex = 0;
		}
	}
	void OnDisable ()
	{
		gameObject.GetComponent<DialogButton> ().TouchDown_Click_Event -= switchCamera;
	}
}
