using UnityEngine;

public class ClampTest : MonoBehaviour {

	/// <summary>
	/// Default 10; each instance can override it in the Inspector.
	/// </summary>
	public float clampVal = 10f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
