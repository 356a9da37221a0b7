/*
 * Blue gem pickup that gives the player a shield. It spins only while a camera sees it and flies
 * toward a far point after pickup. A static flag shared by every GemBlue stops a second gem from
 * giving a shield while one is active. The first gem turns the shield on and its coroutine turns
 * it off after 20 seconds. The gem is destroyed at 20.1 seconds, so that coroutine finishes first.
 */
using UnityEngine;
using System.Collections;

public class GemBlue : MonoBehaviour {
	
	public bool shouldFlyUp = false;
    /// <summary>
    /// Static, so it is shared by all blue gems and keeps its value across scene loads; OnDestroy
    /// resets it for that reason.
    /// </summary>
    public static bool shieldOnBool = false;
   
	public Vector3 targetPosition;

	
	public GameObject shield; 
	public bool RotateFromGem = false; 

	public bool GemBlueCulling = false; 
	public GameObject particleBlue; 

	public musicSwitcher musicSwitcherScript; 

	void Start () 
	{
		targetPosition = new Vector3(0,1000,0); 
	}

	private void OnBecameVisible()
	{
		GemBlueCulling = true; 
	}
	
	private void OnBecameInvisible()
	{
		GemBlueCulling = false; 
	}

	void Update () 
	{
		if (GemBlueCulling == true)
		transform.Rotate(Vector3.up * Time.deltaTime * 50, Space.World); 
		
		if (shouldFlyUp == true)
		transform.position = Vector3.MoveTowards (transform.position, targetPosition, 30 * Time.deltaTime); 
	}

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "Player" && shieldOnBool == false)
		{
			
			musicSwitcherScript.GemSound(); 
			musicSwitcherScript.ShieldSound(); 
			
			shouldFlyUp = true;
			shieldOnBool = true; 
			RotateFromGem = true; 
			
			shield.SetActive(true); 
			particleBlue.SetActive(true); 
			
			Destroy(this.gameObject, 20.1f);
			StartCoroutine(ShieldOff());
		}
		else if (collision.gameObject.tag == "Player" && shieldOnBool == true)
		{
			// A shield is already active, so this gem only plays its sound and particles and is
			// removed after 1.8 seconds without touching the flag.
			musicSwitcherScript.GemSound(); 
			
			shouldFlyUp = true;
			particleBlue.SetActive(true); 
			
			Destroy(this.gameObject, 1.8f);
			
		}
	}
	
	void OnTriggerExit(Collider collision) 
	{
		
	}

	// The shield this gem gave ends with it if ShieldOff could not finish, as when the level reloads.
	void OnDestroy()
	{
		if (RotateFromGem && shouldFlyUp)
			shieldOnBool = false;
	}

	IEnumerator ShieldOff()
	{
		yield return new WaitForSeconds(20); 
		shieldOnBool = false; 
		shield.SetActive(false); 
		shouldFlyUp = false; 
	}
}
