using UnityEngine;

public class CameraRotation : MonoBehaviour {

    public Transform cameraTarget;
	private Ray camRay;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Vector3 directionToTarget=cameraTarget.position-transform.position;
		float distToTarget = directionToTarget.magnitude;
		// Unit direction, drawn one unit long each frame; equal positions give a zero distance and
		// NaN components.
		Vector3 dVector= directionToTarget/distToTarget;
		Debug.DrawLine(transform.position,transform.position+dVector,Color.red);
	}
}
