/*
 * Draws a pause menu and a quality menu in immediate-mode GUI, each only while its flag is set.
 * Buttons flip mainMenu and qualityMenu to switch pages, reload the current level, or apply a
 * quality level. Both pages draw inside a centered area that BeginPage opens and EndPage closes,
 * so the two calls must stay paired.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour
{
	public bool inGame = true;
	
	public bool mainMenu = false;
	public bool qualityMenu = false;

	public GUISkin skin;
	
	public float heightX = 100;
	public float heightY = 100;

	void Start ()
	{
		
	}
	
	//Update is called once per frame
	void Update ()
	{
			
	}
	
	void OnGUI ()
	{
			if (skin != null) {
					GUI.skin = skin;
			}
			
			if (mainMenu == true) {
					BeginPage (Screen.width / 1.1f, Screen.height / 1.9f); //Width, Height
					GUILayout.BeginHorizontal ();
					if (GUILayout.Button ("Resume")) {
							mainMenu = false;
					}
					GUILayout.EndHorizontal ();
					GUILayout.BeginHorizontal ();		
					if (GUILayout.Button ("Restart")) {
							Application.LoadLevel (Application.loadedLevel);
							mainMenu = false;
					}
					GUILayout.EndHorizontal ();
					GUILayout.BeginHorizontal ();		
					if (GUILayout.Button ("Quality")) {
							mainMenu = false;
							qualityMenu = true;
					}
					GUILayout.EndHorizontal ();
					EndPage ();
			}

			if (qualityMenu == true) {
					BeginPage (Screen.width / 1.1f, Screen.height / 1.9f);
					string[] names = QualitySettings.names;
					
					GUILayout.BeginHorizontal ();
					for (int i=0; i<names.Length; i++) {
							if (GUILayout.Button (names [i])) {
									// The button index follows the QualitySettings.names order, so
									// i is the level to apply; passing true also applies expensive
									// changes such as anti-aliasing.
									QualitySettings.SetQualityLevel (i, true);
							}
					}
					GUILayout.EndHorizontal ();
					GUILayout.BeginHorizontal ();		
					if (GUILayout.Button ("Back")) {
							qualityMenu = false;
							mainMenu = true;
					}
					GUILayout.EndHorizontal ();
					EndPage ();
			}
	}

	void BeginPage (float width, float height)
	{
			GUILayout.BeginArea (new Rect ((Screen.width - width) / 2, (Screen.height - height) / 0.9f, width, height));
	}
	
	void EndPage ()
	{
			GUILayout.EndArea ();
	}
}
