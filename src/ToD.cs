using UnityEngine;

public class ToD : MonoBehaviour
{
	// The hour of the day, from 0 up to 24, and how many game hours pass in a second.
	public float worldTimeHour = 12;
	public float rate = 0.1f;

	// Update is called once per frame
	void Update ()
	{
		worldTimeHour = (worldTimeHour + Time.deltaTime * rate) % 24;
	}
}
