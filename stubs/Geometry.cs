// Stand-in for the Unity engine's maths, camera, physics and terrain: only the members that the
// scripts call, computed from their input. It renders nothing.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Transform transform => collider?.transform;
	}

	// An orthographic camera looking along +z; orthographicSize is half the screen's height in units.
	public class Camera : Component
	{
		public float orthographicSize = 5;
		public static Camera main => GameObject.FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		public Ray ScreenPointToRay (Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			var offset = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}
	}

	public static class Physics
	{
		// The nearest box collider that the ray crosses within maxDistance (a slab test per axis).
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			foreach (var box in GameObject.FindObjectsOfType<BoxCollider>()) {
				float near = 0, far = maxDistance;
				for (int a = 0; a < 3; a++) {
					float low = box.transform.position[a] - box.size[a] / 2, high = low + box.size[a];
					float t1 = (low - ray.origin[a]) / ray.direction[a], t2 = (high - ray.origin[a]) / ray.direction[a];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far) {
					maxDistance = near;
					hit = new RaycastHit { point = ray.origin + ray.direction * near, collider = box };
				}
			}
			return hit.collider != null;
		}
	}

	public static class Debug
	{
		public static void DrawLine (Vector3 start, Vector3 end) { }
	}

	public static class Mathf
	{
		public static int RoundToInt (float f) => (int)Math.Round(f);
		public static float Clamp01 (float value) => Math.Clamp(value, 0, 1);
		public static float Lerp (float a, float b, float t) => a + (b - a) * t;

		// Gradient noise: a pseudo-random unit gradient at each lattice point, blended smoothly.
		public static float PerlinNoise (float x, float y)
		{
			int ix = (int)Math.Floor(x), iy = (int)Math.Floor(y);
			float fx = x - ix, fy = y - iy, u = fx * fx * (3 - 2 * fx), v = fy * fy * (3 - 2 * fy);
			float bottom = Lerp(Gradient(ix, iy, fx, fy), Gradient(ix + 1, iy, fx - 1, fy), u);
			float top = Lerp(Gradient(ix, iy + 1, fx, fy - 1), Gradient(ix + 1, iy + 1, fx - 1, fy - 1), u);
			return Clamp01(0.5f + Lerp(bottom, top, v) / MathF.Sqrt(2));
		}

		static float Gradient (int ix, int iy, float dx, float dy)
		{
			int h = ix * 1619 + iy * 31337;
			h = (h ^ (h >> 13)) * 1274126177;
			double angle = ((h >> 8) & 1023) * Math.PI / 512;
			return (float)(dx * Math.Cos(angle) + dy * Math.Sin(angle));
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range (float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public class Terrain : Component
	{
		public TerrainData terrainData;
		public float detailObjectDensity, detailObjectDistance, treeDistance, treeBillboardDistance;
		public static Terrain activeTerrain => GameObject.FindObjectOfType<Terrain>();
	}

	// heights: the heightmap that the host fills, [y, x] in world units, one unit between samples.
	public class TerrainData
	{
		public float[,] heights;
		public float[,,] alphamaps;
		public int alphamapWidth, alphamapHeight, alphamapLayers;
		public int heightmapWidth => heights.GetLength(1);
		public int heightmapHeight => heights.GetLength(0);

		public float GetHeight (int x, int y) => heights[Math.Clamp(y, 0, heightmapHeight - 1), Math.Clamp(x, 0, heightmapWidth - 1)];

		float Interpolated (float x, float y)
		{
			int ix = Math.Clamp((int)x, 0, heightmapWidth - 2), iy = Math.Clamp((int)y, 0, heightmapHeight - 2);
			float tx = Mathf.Clamp01(x - ix), ty = Mathf.Clamp01(y - iy);
			return Mathf.Lerp(Mathf.Lerp(heights[iy, ix], heights[iy, ix + 1], tx), Mathf.Lerp(heights[iy + 1, ix], heights[iy + 1, ix + 1], tx), ty);
		}

		// x and y run from 0 to 1 across the terrain.
		public Vector3 GetInterpolatedNormal (float x, float y)
		{
			float fx = x * (heightmapWidth - 1), fy = y * (heightmapHeight - 1);
			var n = new Vector3(Interpolated(fx - 1, fy) - Interpolated(fx + 1, fy), 2, Interpolated(fx, fy - 1) - Interpolated(fx, fy + 1));
			return n * (1 / MathF.Sqrt(n.x * n.x + n.y * n.y + n.z * n.z));
		}

		public float GetSteepness (float x, float y) => MathF.Acos(GetInterpolatedNormal(x, y).y) * 180 / MathF.PI;

		// Keeps the weights, [y, x, layer] as in the engine, so that they can be read back.
		public void SetAlphamaps (int x, int y, float[,,] map)
		{
			alphamaps ??= new float[alphamapHeight, alphamapWidth, alphamapLayers];
			for (int i = 0; i < map.GetLength(0); i++)
				for (int j = 0; j < map.GetLength(1); j++)
					for (int k = 0; k < map.GetLength(2); k++)
						alphamaps[y + i, x + j, k] = map[i, j, k];
		}
	}
}
