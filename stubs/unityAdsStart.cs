// Stand-in for the rewarded video ads (the object in GUIscript2._unityAdsStart): no ad network here,
// so ShowUnityAd raises GUIscript2's "no internet or ads" popup. Only a test's own call sets
// adPlaysToEnd, which lets an ad play to its end and rewards the player as the ads side would.
using UnityEngine;

public class unityAdsStart : MonoBehaviour
{
	public static bool adPlaysToEnd;

	void ShowUnityAd ()
	{
		GUIscript2 gui = GUIscript2.Instance;
		if (!adPlaysToEnd)
			gui.LackOfInternetPopup = true;
		else if (gui.PopupKilledNoSave)
			gui.UnityAdsNoSave();
		else
			gui.UnityAdsSave();
	}

	void SaveMe20p_GA ()
	{
		if (GoogleAnalytics.instance)
			GoogleAnalytics.instance.LogScreen("SaveMe20p");
	}
}
