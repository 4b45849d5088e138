/*
 * Toggles the public isPaused flag each time PauseGame is pressed.
 */
using UnityEngine;


[RequireComponent(typeof(GUITexture))]

public class Pause : MonoBehaviour

{
	public bool isPaused = false;

	void Update ()
	{
		// Fires once per press, not while held.
		if(CrossPlatformInput.GetButtonDown("PauseGame"))
		{
			if(!isPaused) 
				isPaused=true;
			else if(isPaused) 
				isPaused=false;
		}
	}

}
