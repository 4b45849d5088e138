/*
 * At scene start, computes a blend weight for each texture layer at every alphamap cell of the
 * assigned terrain from height, slope steepness and random Perlin noise, then writes the whole
 * grid back with one SetAlphamaps call.
 */
using UnityEngine;
using System.Linq;

public class AssignSplatMap : MonoBehaviour
{
	public Terrain terrain;
	
	void Start() {
		TerrainData td = terrain.terrainData;
		float[ , , ] maps = new float[td.alphamapWidth, td.alphamapHeight, td.alphamapLayers];
		
		for(int y = 0; y < td.alphamapHeight; y++) {
			for(int x = 0; x < td.alphamapWidth; x++) {
				float y01=(float)y/td.alphamapHeight;
				float x01=(float)x/td.alphamapWidth;
				float h = td.GetHeight(Mathf.RoundToInt(y01 * td.heightmapHeight), Mathf.RoundToInt(x01 * td.heightmapWidth) );
				Vector3 n = td.GetInterpolatedNormal(y01, x01);
				float steepness = td.GetSteepness(y01, x01);
				float[] splat = new float[td.alphamapLayers];
				splat[0] = 0.5f;
				splat[1] = Mathf.Clamp01(td.heightmapHeight - h);
				splat[2] = 1.0f - Mathf.Clamp01(steepness*steepness/(td.heightmapHeight/5.0f));
				splat[3] = Mathf.PerlinNoise(Random.Range(0f, 208309f), Random.Range(0f, 388291304f));
				// Dividing by the sum makes each cell's weights total 1; layer 0 is fixed at 0.5,
				// so the sum stays at least 0.5 while the other terms are non-negative.
				float sum = splat.Sum();
				for(int i=0;i<td.alphamapLayers;i++) {
					splat[i] /= sum;
					maps[x, y, i] = splat[i];
				}
			}
		}
		td.SetAlphamaps(0, 0, maps);
	}
}
