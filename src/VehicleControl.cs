using UnityEngine;

// On the player's vehicle (tag "car"): the inputs that the pedals and the crane joystick set.
public class VehicleControl : MonoBehaviour
{
	public float hudSpeed;
	public float hudSteer;
	public float hudSteerDivider = 270;
}
