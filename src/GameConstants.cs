using UnityEngine;

public class GameConstants
{
	public static Transform arrowtarget;
	public const string string_Tag_For_InApp_Remove_Ads_Preference = "remove_ads";
}
