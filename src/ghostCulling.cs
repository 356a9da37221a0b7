/*
 * Each frame, turns the assigned renderer on while this object's renderer is seen by a camera and
 * off otherwise. It writes a log line every frame either way.
 */
using UnityEngine;

public class ghostCulling : MonoBehaviour {

	public bool CullingGhost = false; 
	public Renderer GhostForCulling; 

	private void OnBecameVisible()
	{
		CullingGhost = true; 
	}
	
	private void OnBecameInvisible()
	{
		CullingGhost = false; 
	}

	void Update () 
	{
		if (CullingGhost == true)
		{
			GhostForCulling.enabled = true; 
			Debug.Log("VISIBLE ghost"); 
		}
		else
		{
			GhostForCulling.enabled = false; 
			Debug.Log("inVISIBLE ghost"); 
		}

	}
}
