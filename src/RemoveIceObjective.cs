using UnityEngine;

public class RemoveIceObjective : LevelObject
{
	public GameObject next;
}
