using UnityEngine;

// The joystick's knob: the player's drag moves its transform.
public class JoyStick : MonoBehaviour
{
}
