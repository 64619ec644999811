using UnityEngine;

public class AGameUtils
{
	// The app's Google Play licence key: left empty here, no key is made.
	public const string INAPP_ID = "";
	public static string MORE_APPS_URL = "market://search?q=pub:" + Application.companyName;

	public static void rateUsLink ()
	{
		Application.OpenURL ("market://details?id=" + Application.bundleIdentifier);
	}
}
