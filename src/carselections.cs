/*
 * Activates the child at index TruckSelectionScript.selectedBus each time this object is enabled.
 */
using UnityEngine;

public class carselections : MonoBehaviour
{

	void OnEnable ()
	{
		
		gameObject.transform.GetChild (TruckSelectionScript.selectedBus).gameObject.SetActive (true);
		
		
	}
	void Update ()
	{
	
	}
}
