/*
 * At start, if Unity reports the application as not genuine, shows the altered-build popup, hides
 * the on-screen popup and logs a screen to Google Analytics when an instance exists.
 */
using UnityEngine;

[System.Serializable]
public class checkForAlter : MonoBehaviour
{
	public GameObject Popup_ApkAltered;
	public GameObject Popup_onscreenOff;
	
	public virtual void Start ()
	{
		if (!Application.genuine) {
			Popup_ApkAltered.SetActive(true);
			Popup_onscreenOff.SetActive(false);
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen("Mazecrafter - ApplicationNotGenuine");
			}
		}
	}
	
	public virtual void QuitGame ()
	{
		Application.Quit();
		Debug.Log("quit");
	}
	
	public virtual void Main ()
	{
	}
}
