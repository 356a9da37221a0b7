/*
 * Defines a component whose Start, Update and OnGUI bodies are all empty.
 */
using UnityEngine;

public class GUIbuttons : MonoBehaviour {

	void Start () 
	{

	}

	void Update () {
	
	}

	void OnGUI()
	{
		
	}
}
