/*
 * Diamond pickup that gives a temporary speed boost. On touch it sets
 * CameraRelativeControlScript.speed to 8, shows the flame and flies up. After 7 seconds it
 * restores instCharacterScript.character_speed and hides the flame. If the PlayerPrefs key SS_On
 * exists, Start applies the boost at once and sets isSS_on. Later touches then only give sound and
 * particles, with no timed reset.
 */
using UnityEngine;
using System.Collections;

public class GemDiamond : MonoBehaviour {

	public CameraRelativeControl CameraRelativeControlScript; 
	public instCharacter instCharacterScript; 

	public bool shouldFlyUp = false;
	public Vector3 targetPosition;

	public GameObject flame; 
	public GameObject diamond_particle; 
	public bool isSS_on; 

	public musicSwitcher musicSwitcherScript; 

	public bool GemDiamondCulling = false; 

	void Start () 
	{
		
		targetPosition = new Vector3(0,1000,0); 

		// check save data 
		if (PlayerPrefs.HasKey ("SS_On")) 
		{
			musicSwitcherScript.SpeedSound(); 
			flame.gameObject.SetActive (true);
			CameraRelativeControlScript.speed = 8; 
			isSS_on = true; 
		}

	}

	private void OnBecameVisible()
	{
		GemDiamondCulling = true; 
	}
	
	private void OnBecameInvisible()
	{
		GemDiamondCulling = false; 
	}

	void Update () 
	{
		// Rotates only while a camera sees this renderer, as tracked by the visibility callbacks
		// above.
		if (GemDiamondCulling == true)
			transform.Rotate(Vector3.up * Time.deltaTime * 20, Space.World);

        if (shouldFlyUp == true)
		transform.position = Vector3.MoveTowards (transform.position, targetPosition, 30 * Time.deltaTime); 
	}

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "Player" && isSS_on == false)
		{
			musicSwitcherScript.GemSound(); 
			musicSwitcherScript.SpeedSound();
			
			shouldFlyUp = true;
			CameraRelativeControlScript.speed = 8; 

			flame.gameObject.SetActive(true); 
			diamond_particle.gameObject.SetActive(true); 

			// Destroyed at 8 seconds, after the 7-second coroutine on this object has restored the
			// speed. Destroying it sooner would stop the coroutine and leave the speed at 8.
			Destroy(this.gameObject, 8f);
			StartCoroutine(BackToNormalSpeed());
		}
		else if (collision.gameObject.tag == "Player" && isSS_on == true)
		{
			musicSwitcherScript.GemSound(); 
			
			shouldFlyUp = true;
			diamond_particle.gameObject.SetActive(true); 
			
			Destroy(this.gameObject, 8f);

		}
	}

	IEnumerator BackToNormalSpeed()
	{
		yield return new WaitForSeconds(7); 
		flame.gameObject.SetActive(false); 

		CameraRelativeControlScript.speed = instCharacterScript.character_speed;  

		shouldFlyUp = false; 
	}
}
