/*
 * Crossfades bike animation clips by steering direction. Update reads the Horizontal input axis,
 * and animateSteer does the same for a steering angle measured against a maximum.
 */
using UnityEngine;

public class BikeAnimationController : MonoBehaviour
{
    public Animation animationComponent;
    public Animator animatorComponent;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		float moveHorizontal = Input.GetAxis ("Horizontal");

        
		// An axis value of exactly 0 starts no clip, so the last crossfade keeps playing.
		if(moveHorizontal>0)
		{
			steerRight(moveHorizontal);
		}
        if (moveHorizontal < 0)
		{
			steerLeft(moveHorizontal);
		}

	
	}
    
    public void animateIdel()
    {
        animationComponent.CrossFade("Idel");
    }
    public void animateReverse()
    {
        animationComponent.CrossFade("reverseAnimationClip");
    }

    public void animateSteer(float steerAngle,float maximumSteer)
    {
		// Only the sign of steerAngle picks the clip: with maximumSteer 30, an angle of -10 calls
		// steerLeft(0.33) and plays DriveLeft, while an angle of 0 plays nothing.
		if (steerAngle < 0 && steerAngle < maximumSteer) 
		{
			steerLeft(-(steerAngle / maximumSteer));
		}
		if (steerAngle > 0 && steerAngle > -maximumSteer) 
		{
			steerRight(steerAngle/maximumSteer);
		}
    }

	private void steerLeft(float speed)
	{
		animationComponent.CrossFade("DriveLeft");
	}
	private void steerRight(float speed)
	{
		animationComponent.CrossFade("DriveRight");
	}
}
