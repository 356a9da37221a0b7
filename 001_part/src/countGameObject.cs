using UnityEngine;
using System.Collections;

[System.Serializable]
public class countGameObject : MonoBehaviour
{
	public virtual void Start ()
	{
		// Counts only active objects tagged gem_red at start; the number is only logged.
		int gems = ((ICollection) GameObject.FindGameObjectsWithTag("gem_red")).Count;
		Debug.Log("Gems number: " + gems);
	}
	
	public virtual void Main ()
	{
	}
}
