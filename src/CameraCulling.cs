/*
 * Sets per-layer cull distances for the attached camera once, at start.
 */
using UnityEngine;

[System.Serializable]
public class CameraCulling : MonoBehaviour
{
	public virtual void Start ()
	{
		// Layers left at zero use the camera's far clip plane instead.
		float[] distances = new float[32];
		distances[16] = 20;
		distances[18] = 10;
		distances[19] = 30;
		GetComponent<Camera>().layerCullDistances = distances;
	}
	
	public virtual void Main ()
	{
	}
}
