/*
 * Merges every child mesh into one new mesh on this object at start and deactivates the source
 * objects, so only the combined mesh renders.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class CombineMesh : MonoBehaviour
{
	public virtual void Start ()
	{
		// GetComponentsInChildren also returns this object's own filter, so this object is
		// deactivated in the loop and reactivated after combining.
		MeshFilter[] filters = (MeshFilter[])GetComponentsInChildren(typeof(MeshFilter));
		CombineInstance[] combine = new CombineInstance[filters.Length];
		var i = 0;
		while (i < filters.Length) {
			combine[i].mesh = filters[i].sharedMesh;
			combine[i].transform = filters[i].transform.localToWorldMatrix;
			filters[i].gameObject.active = false;
			i++;
		}
		transform.GetComponent<MeshFilter>().mesh = new Mesh();
		transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine);
		transform.gameObject.active = true;
	}
	
	public virtual void Main ()
	{
	}
}
