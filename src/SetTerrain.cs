using UnityEngine;

public class SetTerrain : MonoBehaviour {
	public bool AnisoEnabled;

	void Start() {
		// Missing keys read as 0, so unset preferences give zero distances and density.
		Terrain.activeTerrain.treeDistance = PlayerPrefs.GetInt("TreeDistance");
		Terrain.activeTerrain.treeBillboardDistance = PlayerPrefs.GetInt("TreeBillboardDistance");
		Terrain.activeTerrain.detailObjectDensity = PlayerPrefs.GetFloat("GrassDensity");
		Terrain.activeTerrain.detailObjectDistance = PlayerPrefs.GetInt("GrassDistance");
		
		QualitySettings.shadowDistance = PlayerPrefs.GetInt("ShadowDistance");
		QualitySettings.shadowCascades = PlayerPrefs.GetInt("ShadowCascades");
		QualitySettings.antiAliasing = PlayerPrefs.GetInt("AntiAliasing");
		// Each step halves texture resolution; 0 keeps full size.
		QualitySettings.masterTextureLimit = PlayerPrefs.GetInt("TextureQuality");
		
		// Any nonzero stored value enables filtering.
		if(PlayerPrefs.GetInt("AnisoFiltering") == 0) {
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
		} else {
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
		}
	}
	
	void Update() {
	
	}
}
