/*
 * Bobs this marker up and down while a camera sees it, and hides the arrow when anything enters
 * its trigger.
 */
using UnityEngine;

[System.Serializable]
public class arrow_0 : MonoBehaviour
{
	public int whatLevelID;
	public bool startfinishCulling;
	public GameObject rays;
	public GameObject arrow;
	
	public virtual void Start ()
	{
		whatLevelID = Application.loadedLevel;
	}
	
	public virtual void OnBecameVisible ()
	{
		startfinishCulling = true;
	}
	
	public virtual void OnBecameInvisible ()
	{
		startfinishCulling = false;
	}
	
	public virtual void Update ()
	{
		if (startfinishCulling) {
			// PingPong keeps the height between 1 and 2; at Time.time 1.5 it returns 0.5, giving y
			// = 1.5.
			transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time, 1) + 1, transform.position.z);
		}
	}
	
	public virtual void OnTriggerEnter (Collider collision)
	{
		arrow.SetActive(false);
		// Only the scene at build index 6 also hides the rays object.
		if (whatLevelID == 6) {
			rays.SetActive(false);
		}
	}
	
	public virtual void Main ()
	{
	}
}
