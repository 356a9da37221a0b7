/*
 * Declares a component whose only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class destroyAdmob : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
