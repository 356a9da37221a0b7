/*
 * Destroys its own GameObject as soon as any collider enters its trigger.
 */
using UnityEngine;

public class godsray : MonoBehaviour {

	void OnTriggerEnter(Collider other)
 {
 		Destroy(this.gameObject);
 }
}
