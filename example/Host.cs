// Plays the engine's part: builds each level in code, wires the scripts' public fields as a scene
// would, calls Start once per script, then Update and OnGUI each frame, and feeds the touches,
// button presses and clicks.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Host
{
	// 0 the menu, 1 the game, 2 the settings board: a scene of its own, so that RayMenu does not
	// answer the board's LOW, MEDIUM and HIGH.
	static readonly Action[] levels = { Menu, Game, Board };
	static readonly Dictionary<string, Vector2> buttons = new Dictionary<string, Vector2>();

	// The screen point of a button, named "NAME" or "Tag/NAME".
	public static Vector2 At (string button) => buttons[button];

	public static void Load (int level)
	{
		GameObject.scene.Clear();
		buttons.Clear();
		Application.loadedLevel = level;
		Application.levelToLoad = -1;
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		levels[level]();
		foreach (var script in GameObject.FindObjectsOfType<MonoBehaviour>())
			script.SendMessage("Start");
	}

	public static void Frame (Vector2? touch = null, string press = null, string click = null)
	{
		Time.unscaledDeltaTime = 1 / 30f;
		Input.touches = touch == null ? new Touch[0] : new[] { new Touch { position = touch.Value } };
		CrossPlatformInput.buttonsDown = press == null ? new string[0] : new[] { press };
		GUILayout.clicked = click;
		GUILayout.shown.Clear();
		var scripts = GameObject.FindObjectsOfType<MonoBehaviour>();
		foreach (var script in scripts)
			script.SendMessage("Update");
		foreach (var script in scripts)
			script.SendMessage("OnGUI");
		if (Application.levelToLoad >= 0)
			Load(Application.levelToLoad);
	}

	static void Menu ()
	{
		var menu = new GameObject("Menu").AddComponent<RayMenu>();
		menu.anim = menu.gameObject.AddComponent<Animator>();
		string[] names = { "PLAY", "SETTINGS", "BACK", "LOWEST", "LOW", "MEDIUM", "HIGH", "HIGHEST" };
		for (int i = 0; i < names.Length; i++)
			Button(names[i], 200 + 200 * i, 540);
	}

	// The terrain's left half is flat and its right half a steep slope.
	static void Game ()
	{
		var heights = new float[33, 33];
		for (int y = 0; y < 33; y++)
			for (int x = 17; x < 33; x++)
				heights[y, x] = 2 * (x - 16);
		var terrain = new GameObject("Terrain").AddComponent<Terrain>();
		terrain.treeDistance = 2000; terrain.treeBillboardDistance = 50; terrain.detailObjectDistance = 80; terrain.detailObjectDensity = 1;
		terrain.terrainData = new TerrainData { heights = heights, alphamapWidth = 16, alphamapHeight = 16, alphamapLayers = 4 };
		terrain.gameObject.AddComponent<AssignSplatMap>().terrain = terrain;
		terrain.gameObject.AddComponent<SetTerrain>();
		var clock = new GameObject("Clock").AddComponent<ToD>();
		var car = new GameObject("Car").AddComponent<Headlights>();
		car.script = clock;
		car.lights = new GameObject("Lights");
		car.lights.SetActive(false);
		var pause = new GameObject("Pause").AddComponent<Pause>();
		pause.gameObject.AddComponent<GUITexture>();
		pause.gameObject.AddComponent<Meta>().script = pause;
		new GameObject("Game Menu").AddComponent<GameMenu>().mainMenu = true;
	}

	static void Board ()
	{
		new GameObject("Terrain").AddComponent<Terrain>();
		new GameObject("Board").AddComponent<MenuMk2>();
		string[] rows = { "GrassDensity LOW MEDIUM HIGH", "GrassDistance LOW MEDIUM HIGH", "TextureQuality LOW MEDIUM HIGH",
			"TextureFiltering DISABLED ENABLED", "AntiAliasing ZERO TWO FOUR", "TreeDistances LOW MEDIUM HIGH",
			"ShadowDistance LOW MEDIUM HIGH", "ShadowCascades LOW MEDIUM HIGH" };
		for (int r = 0; r < rows.Length; r++) {
			string[] word = rows[r].Split(' ');
			for (int c = 1; c < word.Length; c++)
				Button(word[0] + "/" + word[c], 400 + 300 * c, 1000 - 110 * r);
		}
	}

	static void Button (string button, float x, float y)
	{
		string[] part = button.Split('/');
		var go = new GameObject(part[part.Length - 1]);
		if (part.Length > 1)
			go.tag = part[0];
		Ray ray = Camera.main.ScreenPointToRay(new Vector2(x, y));
		go.transform.position = ray.origin + ray.direction * 10;
		go.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		buttons[button] = new Vector2(x, y);
	}
}
