/*
 * Reports this object to LevelManager.levelFailed as soon as it is enabled.
 */
using UnityEngine;

public class levelfail : MonoBehaviour
{
	public LevelManager levels;
	// Use this for initialization
	void Start ()
	{
	
	}
	void OnEnable(){
		levels.levelFailed(gameObject);
		}
	void Update ()
	{
		
	}
}
