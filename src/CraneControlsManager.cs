/*
 * Turns the joystick knob's local position into drive input each frame. Past ±0.3 on y it drives
 * forward or back and plays both fan animations. Past ±0.3 on x it steers with a fixed 270 scaled
 * by hudSteerDivider.
 */
using UnityEngine;

public class CraneControlsManager : MonoBehaviour {

		public JoyStick baseJS;
		public VehicleControl driveScript;
		private float  total =0;
		public GameObject fan1, fan2;

		// Use this for initialization
		void Start ()
		{
		
		}

		// Update is called once per frame
		void Update ()
		{
		if (baseJS.transform.localPosition.y > 0.3f) {
						driveScript.hudSpeed = 1;
						fan1.animation.Play ();
						fan2.animation.Play ();
						Debug.Log ("Accelrate Touch Begin");
				} else {
						if (baseJS.transform.localPosition.y < -0.3f) {
								fan1.animation.Play ();
								fan2.animation.Play ();
								driveScript.hudSpeed = -1;
								Debug.Log (" Accelrate Touch back");
						} else {
								// Inside the ±0.3 dead zone, speed goes to 0 and the fans stop.
								driveScript.hudSpeed = 0;
								fan1.animation.Stop ();
								fan2.animation.Stop ();
								Debug.Log (" Accelrate Touch End");
						}
				}
		if (baseJS.transform.localPosition.x > 0.3f) {
						total = 270;
						// For example, with hudSteerDivider 3, a right push gives hudSteer 90 and
						// a left push gives -90.
						driveScript.hudSteer = total / driveScript.hudSteerDivider;
				} else {
						if (baseJS.transform.localPosition.x < -0.3f) {
								total = -270;
								driveScript.hudSteer = total / driveScript.hudSteerDivider;
						} else {
					// A centred x clears steering at once, with no gradual return.
					driveScript.hudSteer = 0;
						}
				}
		}
}
