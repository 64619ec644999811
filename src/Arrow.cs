/*
 * Turns this object each frame to face the shared target in GameConstants.arrowtarget, and moves
 * that target on when certain objectives complete. Start seeds the shared target from the
 * inspector field. The completion handler is subscribed only while this object is enabled.
 */
using UnityEngine;
public class Arrow : MonoBehaviour
{
	
	public Transform target;

	// Use this for initialization
	void Start ()
	{
		GameConstants.arrowtarget = target;
	}

	void OnEnable ()
	{
		LevelObject.Objective_Complete += objectiveCallBack;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (GameConstants.arrowtarget != null) {
			Vector3 targetPosition = GameConstants.arrowtarget.position;
			// Using the target's x and z with this object's own y keeps the look direction level,
			// so the arrow turns only about its vertical axis.
			transform.LookAt (new Vector3 (targetPosition.x, transform.position.y, targetPosition.z));
		}

	}

	void objectiveCallBack (GameObject obj)
	{
		Debug.Log ("Arrow :" + obj.name + " Obj Class:" + obj.GetComponent<LevelObject> ().GetType ());
		if (obj != null) {
				
				// The switch matches the runtime type name of the LevelObject component. Only
				// PickPointObjective and RemoveIceObjective move the target, and a null next
				// leaves the current target in place.
				switch (obj.GetComponent<LevelObject>().GetType().Name) {
				case "PickPointObjective":
						GameObject targetTemp1 = obj.GetComponent<PickPointObjective> ().next;
						if (targetTemp1 != null)
								GameConstants.arrowtarget = targetTemp1.transform;
						Debug.Log ("PickPointObjective test");
						break;
				case "RemoveIceObjective":
						GameObject targetTemp2 = obj.GetComponent<RemoveIceObjective> ().next;
						if (targetTemp2 != null)
								GameConstants.arrowtarget = targetTemp2.transform;
						Debug.Log ("RemoveIceObjective test");
						break;
		default:
						break;
				}
		
		}
	}

	void OnDisable ()
	{
		LevelObject.Objective_Complete -= objectiveCallBack;
	}
}
