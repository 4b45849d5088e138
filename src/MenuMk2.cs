/*
 * Each frame, casts a ray from the first touch point into the scene. When it hits a collider, the
 * collider's tag picks the setting group and the hit object's name picks the level. The matching
 * terrain or quality value is applied at once and saved to PlayerPrefs under a fixed key. The
 * branches are independent, so a tag and name pair that matches none of them changes nothing.
 */
using UnityEngine;

public class MenuMk2 : MonoBehaviour {
	/// <summary>
	/// Screen-space pixel position of the first touch, reset to (0,0) on frames with no touch, so
	/// the ray is then cast from the screen's bottom-left corner.
	/// </summary>
	public Vector2 touchPosition;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//----------------------------------------------------
		//turning raycast touch into a 2d vector
		//----------------------------------------------------
		if (Input.touchCount > 0){
			// Only touch index 0 is read, so any other fingers are ignored.
			touchPosition = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
			} 
		if (Input.touchCount == 0){
			touchPosition = new Vector2(0,0);
			} 
		// Camera.main must resolve to a camera tagged MainCamera, or this line throws.
		Ray ray = Camera.main.ScreenPointToRay (touchPosition);
		RaycastHit hit;
		// Colliders farther than 100 units are not hit. DrawLine only shows in the editor's scene
		// view.
		if (Physics.Raycast (ray, out hit, 100.0f)){
			Debug.DrawLine (ray.origin, hit.point);
			}
		// When the raycast misses, hit keeps its default value with a null collider, so no setting
		// is touched this frame.
		if (hit.collider == null){
			return;
			}
		//----------------------------------------------------
		//Manage the different Graphics Settings
		//-----------------------------------------------------
		
		//- Grass Density:
		if (hit.collider.tag == "GrassDensity" && hit.transform.name == "LOW"){
			// Needs an active terrain in the scene. Density is a fraction where 1 means full
			// detail.
			Terrain.activeTerrain.detailObjectDensity = 0.10f;
			PlayerPrefs.SetFloat("GrassDensity", 0.10f);
		}
		if (hit.collider.tag == "GrassDensity" && hit.transform.name == "MEDIUM"){
			Terrain.activeTerrain.detailObjectDensity = 0.5f;
			PlayerPrefs.SetFloat("GrassDensity", 0.5f);
		}
		if (hit.collider.tag == "GrassDensity" && hit.transform.name == "HIGH"){
			Terrain.activeTerrain.detailObjectDensity = 1;
			PlayerPrefs.SetFloat("GrassDensity", 1);
		}
		
		//- Grass Distance:
		if (hit.collider.tag == "GrassDistance" && hit.transform.name == "LOW"){
			Terrain.activeTerrain.detailObjectDistance = 40;
			PlayerPrefs.SetInt("GrassDistance", 40);
		}
		if (hit.collider.tag == "GrassDistance" && hit.transform.name == "MEDIUM"){
			Terrain.activeTerrain.detailObjectDistance = 75;
			PlayerPrefs.SetInt("GrassDistance", 75);
		}
		if (hit.collider.tag == "GrassDistance" && hit.transform.name == "HIGH"){
			Terrain.activeTerrain.detailObjectDistance = 100;
			PlayerPrefs.SetInt("GrassDistance", 100);
		}
		
		//- Texture Quality:
		if (hit.collider.tag == "TextureQuality" && hit.transform.name == "LOW"){
			// Higher limits skip more mip levels, so LOW (2) renders textures at a quarter of
			// their width and height. The stored value rises as quality falls.
			QualitySettings.masterTextureLimit = 2;
			PlayerPrefs.SetInt("TextureQuality", 2);
		}
		if (hit.collider.tag == "TextureQuality" && hit.transform.name == "MEDIUM"){
			QualitySettings.masterTextureLimit = 1;
			PlayerPrefs.SetInt("TextureQuality", 1);
		}
		if (hit.collider.tag == "TextureQuality" && hit.transform.name == "HIGH"){
			QualitySettings.masterTextureLimit = 0;
			PlayerPrefs.SetInt("TextureQuality", 0);
		}
		
		//- Texture Filtering:
		if (hit.collider.tag == "TextureFiltering" && hit.transform.name == "DISABLED"){
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
			// The PlayerPrefs key here differs from the tag: TextureFiltering is saved as
			// AnisoFiltering, as 0 or 1 rather than the enum.
			PlayerPrefs.SetInt("AnisoFiltering", 0);
		}
		if (hit.collider.tag == "TextureFiltering" && hit.transform.name == "ENABLED"){
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			PlayerPrefs.SetInt("AnisoFiltering", 1);
		}
		
		//- Anti Aliasing:
		if (hit.collider.tag == "AntiAliasing" && hit.transform.name == "ZERO"){
			// The sample counts 0, 2 and 4 are both applied and stored as given.
			QualitySettings.antiAliasing = 0;
			PlayerPrefs.SetInt("AntiAliasing", 0);
		}
		if (hit.collider.tag == "AntiAliasing" && hit.transform.name == "TWO"){
			QualitySettings.antiAliasing = 2;
			PlayerPrefs.SetInt("AntiAliasing", 2);
		}
		if (hit.collider.tag == "AntiAliasing" && hit.transform.name == "FOUR"){
			QualitySettings.antiAliasing = 4;
			PlayerPrefs.SetInt("AntiAliasing", 4);
		}
		
		//Tree distances
		if (hit.collider.tag == "TreeDistances" && hit.transform.name == "LOW"){
			Terrain.activeTerrain.treeDistance = 100;
			// Each tree level writes two keys, TreeDistance and TreeBillboardDistance, which
			// differ from the tag TreeDistances.
			PlayerPrefs.SetInt("TreeDistance", 100);
			Terrain.activeTerrain.treeBillboardDistance = 150;	
			PlayerPrefs.SetInt("TreeBillboardDistance", 150);		
		}
		if (hit.collider.tag == "TreeDistances" && hit.transform.name == "MEDIUM"){
			Terrain.activeTerrain.treeDistance = 350;
			PlayerPrefs.SetInt("TreeDistance", 350);
			Terrain.activeTerrain.treeBillboardDistance = 300;
			PlayerPrefs.SetInt("TreeBillboardDistance", 300);
		}
		if (hit.collider.tag == "TreeDistances" && hit.transform.name == "HIGH"){
			Terrain.activeTerrain.treeDistance = 500;
			PlayerPrefs.SetInt("TreeDistance", 500);
			Terrain.activeTerrain.treeBillboardDistance = 550;
			PlayerPrefs.SetInt("TreeBillboardDistance", 550);
		}
		
		//Individual Shadow effects
		if (hit.collider.tag == "ShadowDistance" && hit.transform.name == "LOW"){
			// The shadow distance is in world units from the camera, 30, 65 or 100 here.
			QualitySettings.shadowDistance = 30;
			PlayerPrefs.SetInt("ShadowDistance", 30);
		}
		if (hit.collider.tag == "ShadowDistance" && hit.transform.name == "MEDIUM"){
			QualitySettings.shadowDistance = 65;
			PlayerPrefs.SetInt("ShadowDistance", 65);
		}
		if (hit.collider.tag == "ShadowDistance" && hit.transform.name == "HIGH"){
			QualitySettings.shadowDistance = 100;
			PlayerPrefs.SetInt("ShadowDistance", 100);
		}
		if (hit.collider.tag == "ShadowCascades" && hit.transform.name == "LOW"){
			// The cascade count is 0, 2 or 4, and PlayerPrefs stores the same number.
			QualitySettings.shadowCascades = 0;
			PlayerPrefs.SetInt("ShadowCascades", 0);
		}
		if (hit.collider.tag == "ShadowCascades" && hit.transform.name == "MEDIUM"){
			QualitySettings.shadowCascades = 2;
			PlayerPrefs.SetInt("ShadowCascades", 2);
		}
		if (hit.collider.tag == "ShadowCascades" && hit.transform.name == "HIGH"){
			QualitySettings.shadowCascades = 4;
			PlayerPrefs.SetInt("ShadowCascades", 4);
		}
		
		
	} 
}
