using UnityEngine;

public class TruckSelectionScript : MonoBehaviour
{
	public static int selectedBus;
}
