/*
 * Writes the average frames per second to the attached GUIText every updateInterval seconds; Start
 * disables the component if there is no GUIText.
 */
using UnityEngine;

public class FPScounter : MonoBehaviour {
   
	public float updateInterval = 0.5f;
	private float accum = 0;			
	private int frames = 0;				
	private float timeleft; 			// Left time for current interval
	
	void  Start ()
	{
		if( !GetComponent<GUIText>() )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}
	
	void  Update ()
	{
		timeleft -= Time.deltaTime;
		// Adds timeScale/deltaTime for each frame. A zero-delta frame adds nothing but is still
		// counted in frames. For example, three frames of 0.02 s at timeScale 1 show 50.00.
		accum += Time.deltaTime > 0 ? Time.timeScale/Time.deltaTime : 0;
		++frames;
		
		if( timeleft <= 0.0f )
		{
			GetComponent<GUIText>().text = (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
