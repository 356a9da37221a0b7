/*
 * Respawn trigger: a collider whose GameObject is named Player is moved to spawnPoint's position
 * and rotation. It matches by name, not by tag, and Start and Update are empty.
 */
using UnityEngine;

public class fall : MonoBehaviour {

    public Transform spawnPoint;

    void Start ()
    {
	
	}
	
	
	void Update ()
    {
	
	}

    void OnTriggerEnter (Collider collidingObject) 
    {
        if (collidingObject.gameObject.name == "Player")
        {
            collidingObject.gameObject.transform.position = spawnPoint.transform.position;
            collidingObject.gameObject.transform.rotation = spawnPoint.transform.rotation;
        }
    }
}
