/*
 * When the player enters this trigger, plays a scary sound, activates the ghost and its target,
 * and destroys this trigger object two seconds later.
 */
using UnityEngine;

[System.Serializable]
public class enableNewGhost : MonoBehaviour
{
	public GameObject ghostObject;
	public GameObject ghostTarget;
	public musicSwitcher musicSwitcherScript;
	
	public virtual void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.CompareTag("Player")) {
			musicSwitcherScript.ScarySound();
			ghostTarget.SetActive(true);
			ghostObject.SetActive(true);
			Destroy(gameObject, 2);
		}
	}
	
	public virtual void Main ()
	{
	}
}
