/*
 * On Start, puts the level into crane mode. It hides the snow truck and the normal controls, shows
 * the crane controls, and activates either the digger or the lifter depending on isdiggerCrane.
 * The chosen crane is handed to the RotationControlScript and selected there.
 */
using UnityEngine;

public class CraneObjective : LevelObject {

		public GameObject snowTruck;
		public RotationControlScript rcs;
		public bool isdiggerCrane = true;
		public GameObject digger, lifter, oldControls, craneControls;


		// Use this for initialization
		void Start ()
		{
				snowTruck.SetActive (false);
				oldControls.SetActive (false);
				craneControls.SetActive (true);
				// Both cranes are hidden first, so only the chosen one ends up active.
				digger.SetActive (false);
				lifter.SetActive (false);
				if (isdiggerCrane) {
						digger.SetActive (true);
				Debug.Log("registring Crane instance id:"+digger.GetInstanceID());
						rcs.digger = digger;
						rcs.SelectDigger (true);

				} else {
						lifter.SetActive (true);
				Debug.Log("registring Crane instance id:"+lifter.GetInstanceID());
						rcs.lifter = lifter;
						rcs.SelectDigger (false);
				}
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
		/// <summary>
		/// Because new hides the base method instead of overriding it, a call made through a
		/// LevelObject reference runs the base version directly.
		/// </summary>
		new public void ObjectiveCompleted ()
		{
				base.ObjectiveCompleted ();
		}
		
}
