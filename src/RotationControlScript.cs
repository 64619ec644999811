using UnityEngine;

public class RotationControlScript : MonoBehaviour
{
	public GameObject digger, lifter;
	public GameObject crane;

	// The crane part that these controls turn: the digger or the lifter.
	public void SelectDigger (bool isDigger)
	{
		if (isDigger) {
			crane = digger;
		} else {
			crane = lifter;
		}
	}
}
