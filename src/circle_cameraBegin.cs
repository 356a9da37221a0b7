/*
 * Three seconds after start, switches from the far-away camera to the player camera and turns on
 * both joystick objects along with all their children.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class circle_cameraBegin : MonoBehaviour
{
	public GameObject LeftJoystick;
	public GameObject RightJoystick;
	public GameObject PlayerCamera;
	public GameObject FarAwayCamera;
	
	public virtual void Start ()
	{
		StartCoroutine(BeginCamera());
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual IEnumerator BeginCamera ()
	{
		// WaitForSeconds counts scaled time, so a zero timeScale holds off the switch.
		yield return new WaitForSeconds(3);
		PlayerCamera.SetActiveRecursively(true);
		FarAwayCamera.SetActiveRecursively(false);
		LeftJoystick.SetActiveRecursively(true);
		RightJoystick.SetActiveRecursively(true);
	}
	
	public virtual void Main ()
	{
	}
}
