/*
 * Logs at start how many active objects carry the gem_red tag.
 */
using UnityEngine;

[System.Serializable]
public class countGameObject : MonoBehaviour
{
	public virtual void Start ()
	{
		int gems = GameObject.FindGameObjectsWithTag("gem_red").Length;
		Debug.Log("Gems number: " + gems);
	}
	
	public virtual void Main ()
	{
	}
}
