using UnityEngine;

public class PickPointObjective : LevelObject
{
	public GameObject next;
}
