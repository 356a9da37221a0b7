/*
 * Declares a component with an empty Main method and no other behaviour.
 */
using UnityEngine;

[System.Serializable]
public class CharCulling : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
