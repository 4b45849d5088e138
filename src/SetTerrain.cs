/*
 * Applies the player's saved graphics preferences from PlayerPrefs to the active terrain and to
 * the global quality settings once, when the component starts.
 */
using UnityEngine;

public class SetTerrain : MonoBehaviour {
	public bool AnisoEnabled;

	void Start() {
		// An unset distance or density keeps the scene's value rather than reading as 0.
		Terrain.activeTerrain.treeDistance = PlayerPrefs.GetInt("TreeDistance", (int)Terrain.activeTerrain.treeDistance);
		Terrain.activeTerrain.treeBillboardDistance = PlayerPrefs.GetInt("TreeBillboardDistance", (int)Terrain.activeTerrain.treeBillboardDistance);
		Terrain.activeTerrain.detailObjectDensity = PlayerPrefs.GetFloat("GrassDensity", Terrain.activeTerrain.detailObjectDensity);
		Terrain.activeTerrain.detailObjectDistance = PlayerPrefs.GetInt("GrassDistance", (int)Terrain.activeTerrain.detailObjectDistance);
		
		QualitySettings.shadowDistance = PlayerPrefs.GetInt("ShadowDistance", (int)QualitySettings.shadowDistance);
		// These three keys have no fallback, so a missing key sets the value to 0.
		QualitySettings.shadowCascades = PlayerPrefs.GetInt("ShadowCascades");
		QualitySettings.antiAliasing = PlayerPrefs.GetInt("AntiAliasing");
		QualitySettings.masterTextureLimit = PlayerPrefs.GetInt("TextureQuality");
		
		// A missing key reads as 0 and disables filtering; any other stored value selects Enable.
		if(PlayerPrefs.GetInt("AnisoFiltering") == 0) {
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
		} else {
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
		}
	}
	
	void Update() {
	
	}
}
