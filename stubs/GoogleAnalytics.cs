// Stand-in for the Google Analytics plug-in: no analytics service here, a screen name is logged.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake ()
	{
		instance = this;
	}

	public void LogScreen (string title)
	{
		Debug.Log("GoogleAnalytics screen: " + title);
	}
}
