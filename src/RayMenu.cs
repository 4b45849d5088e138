/*
 * Turns the first touch each frame into a camera ray and acts on the object it hits by name:
 * loading scene 1, playing menu transition animations on anim, or setting a quality level from 0
 * to 4. With no touch the ray comes from screen point (0,0).
 */
using UnityEngine;




public class RayMenu : MonoBehaviour {




	public Vector2 touchPosition;
	public Animator anim;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



		
		if (Input.touchCount > 0 ) {
			
			touchPosition = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
			
		}
		
		if (Input.touchCount == 0 ) {
			
			touchPosition = new Vector2(0,0);
			
		}
		
		Ray ray=Camera.main.ScreenPointToRay(touchPosition);//Get touch position
		RaycastHit hit=new RaycastHit();
		
		if(Physics.Raycast(ray,out hit, 100))
		{
			
			Debug.DrawLine(ray.origin, hit.point);//Checking is working
			
		}
		
		// When nothing lies within 100 units, hit stays default and its transform is null, so no
		// name checks run.
		if(hit.transform == null)
		{
			return;
		}
		
		if(hit.transform.name=="PLAY")
		{
			
			Application.LoadLevel(1);
			
		}
		
		if(hit.transform.name=="SETTINGS")
		{
			anim.Play("MainToSet");
		}
		
		if(hit.transform.name=="BACK")
		{
			anim.Play("SetToMain");
		}
		
		if(hit.transform.name=="LOWEST")
		{
			
			QualitySettings.SetQualityLevel(0, true );
			
		}
		if(hit.transform.name=="LOW")
		{
			
			QualitySettings.SetQualityLevel(1, true );
			
		}
		if(hit.transform.name=="MEDIUM")
		{
			
			QualitySettings.SetQualityLevel(2, true );
			
		}
		if(hit.transform.name=="HIGH")
		{
			
			QualitySettings.SetQualityLevel(3, true );
			
		}
		if(hit.transform.name=="HIGHEST")
		{
			
			QualitySettings.SetQualityLevel(4, true );
			
		}
		



	
	}





}
