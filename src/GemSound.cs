/*
 * Plays the gem sound through musicSwitcherScript whenever an object tagged Player enters this
 * trigger.
 */
using UnityEngine;

public class GemSound : MonoBehaviour
{
	public musicSwitcher musicSwitcherScript; 

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			musicSwitcherScript.GemSound(); 
		}
	}
}
