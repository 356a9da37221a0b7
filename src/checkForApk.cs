using UnityEngine;

/// <summary>
/// Keeps isNetDown true while the device has no internet.
/// </summary>
public class checkForApk : MonoBehaviour {

	public static bool isNetDown;

	void Update ()
	{
		isNetDown = Application.internetReachability == NetworkReachability.NotReachable;
	}
}
