/*
 * Sets the car's hudSpeed to 1 while the button is held and back to 0 on release, using the
 * VehicleControl found on the object tagged car.
 */
using UnityEngine;

public class Accelrate : MonoBehaviour {

		public VehicleControl driveScript;
		
		void OnEnable ()
		{
				driveScript = GameObject.FindGameObjectWithTag ("car").transform.GetComponent<VehicleControl> ();
		}  

		void Update ()
		{
				// If no car existed at enable time, the lookup is retried every frame until one is
				// found.
				if (driveScript == null) {
						driveScript = GameObject.FindGameObjectWithTag ("car").GetComponent<VehicleControl> ();
				} 

		}

	public void clickStart (GameObject obj)
		{
				driveScript.hudSpeed = 1;
				Debug.Log ("Accelrate Touch Begin");

		}
	public void clickEnd (GameObject obj)
		{

				driveScript.hudSpeed = 0;
				Debug.Log (" Accelrate Touch End");
		}



}
