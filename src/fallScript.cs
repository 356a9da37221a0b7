/*
 * Respawn trigger: when a GameObject named exactly Player enters, it is placed at spawnPoint's
 * position and rotation.
 */
using UnityEngine;

public class fallScript : MonoBehaviour {
    public Transform spawnPoint;

	void OnTriggerEnter (Collider collidingObject) {

		if (collidingObject.gameObject.name == "Player")
		{
			collidingObject.gameObject.transform.position = spawnPoint.transform.position;
			collidingObject.gameObject.transform.rotation = spawnPoint.transform.rotation;
		}
	}
}
