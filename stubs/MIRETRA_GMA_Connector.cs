// Stand-in for the mobile ads connector (banner and interstitial): no ad network here, so no banner
// loads and no interstitial shows before a level. The level load that GUIscript2.LoadALevel leaves
// to the interstitial's close is handed on at once through GUIscript2.loadLevelCallback.
using UnityEngine;

public class MIRETRA_GMA_Connector : MonoBehaviour
{
	public static bool isBannerLoaded;

	void Update ()
	{
		if (GUIscript2.isLoadingLevel)
		{
			GUIscript2.isLoadingLevel = false;
			GUIscript2.loadLevelCallback = true;
		}
	}
}
