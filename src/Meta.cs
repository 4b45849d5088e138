/*
 * Keeps engine time and audio in step with the isPaused flag of the Pause component in script, and
 * while paused draws a menu to resume, load scene 0 or pick a quality level. Update applies the
 * flag every frame, and OnGUI recomputes gameMenu from it before drawing.
 */
using UnityEngine;

public class Meta : MonoBehaviour {



	

	public Pause script;
	public GUISkin skin;
	public bool  gameMenu = false;




	


	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(script.isPaused==false)
		{
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		

		if(script.isPaused==true)
		{
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
	
	}



	void OnGUI () 
	{


		
			if( skin != null )
				GUI.skin = skin;
		

			

			if(script.isPaused==true)
				{
					gameMenu = true;
				}

			if(script.isPaused==false)
				{
					gameMenu = false;
				}
			
			
			
			
			if(gameMenu == true)
			{
			BeginPage( Screen.width/1.1F,  Screen.height/1.9F);
			
			GUILayout.BeginHorizontal();
			// Resume only clears the flag, and the next Update restores time scale and audio.
			if (GUILayout.Button ("Resume"))
			{
				gameMenu = false;
				script.isPaused=false;
			}
			
			
			
			GUILayout.EndHorizontal();
			
			GUILayout.BeginHorizontal();
			if (GUILayout.Button ("Main Menu"))
			{
				// The menu level has no Meta to undo the pause, so time and sound restart here.
				Time.timeScale = 1;
				AudioListener.pause = false;
				Application.LoadLevel(0);
				gameMenu = false;
				
			}
			
			GUILayout.EndHorizontal();

			
			string[] names = QualitySettings.names;
			GUILayout.BeginHorizontal();
			for(int i=0;i<names.Length;i++)
			{
				if (GUILayout.Button(names[i]))
					QualitySettings.SetQualityLevel(i, true );
			}
			
			GUILayout.EndHorizontal();
			
			
			EndPage();
		}
	}

	
	void BeginPage (float width, float height) {

		// Centres the area horizontally and puts its top at the spare height divided by 0.9, so on
		// a 1000-pixel-high screen the height is about 526 and the top about (1000-526)/0.9, or
		// 526.
		GUILayout.BeginArea (new Rect(((Screen.width - width) / 2), ((Screen.height - height) /0.9F),    width, height)); 
		
	}
	
	void EndPage () {
		
		GUILayout.EndArea ();
	}



}
