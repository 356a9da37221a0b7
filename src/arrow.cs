/*
 * Makes the object bob up and down between heights 10 and 11.
 */
using System;
using UnityEngine;

[Serializable]
public class arrow : MonoBehaviour
{
    public GameObject bf;

	void Start ()
	{
	}
	
	/// <summary>
	/// At time 1.5, PingPong gives 0.5, so y becomes 10.5.
	/// </summary>
	void Update () => transform.position = 
		new Vector3(transform.position.x, Mathf.PingPong(Time.time, 1) + 10, transform.position.z);
}
