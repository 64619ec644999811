using UnityEngine;
using System;

public class LevelObject : MonoBehaviour
{
	public static event Action<GameObject> Objective_Complete;

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "car") {
			ObjectiveCompleted ();
		}
	}

	public void ObjectiveCompleted ()
	{
		if (Objective_Complete != null) {
			Objective_Complete (gameObject);
		}
	}
}
