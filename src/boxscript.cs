using UnityEngine;

public class boxscript : MonoBehaviour
{
	public LevelManager levels;
	// Use this for initialization
	void Start ()
	{
	
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnCollisionEnter (Collision collision)
	{
		// Any contact except a collider tagged "SnowTruck" fails the level.
		if (collision.collider.tag != "SnowTruck") {
			Debug.Log ("HELLO");
			Debug.Log (collision.collider.name);
			levels.levelFailed (gameObject);
		}
	}
	
}
