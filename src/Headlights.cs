using UnityEngine;

public class Headlights : MonoBehaviour
{	
	public ToD script;
	public GameObject lights;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		if (script.worldTimeHour >= 22) {
			lights.SetActive (true);
		} else {
			// Hours 0 to 4 change nothing, so the lights stay on from 22.
			if (script.worldTimeHour >= 5) {
				lights.SetActive (false);
			}
		}
	}
}
