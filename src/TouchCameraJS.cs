using UnityEngine;

/// <summary>
/// On the map camera: keeps the camera's orthographic size at start, which GUIscript2 restores
/// when the map closes.
/// </summary>
public class TouchCameraJS : MonoBehaviour {

	public float ortoStartValue;

	void Start ()
	{
		ortoStartValue = GetComponent<Camera>().orthographicSize;
	}
}
