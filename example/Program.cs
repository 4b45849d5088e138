// The start: a short scripted session through the scripts, one line per step.
using System;
using System.Linq;
using UnityEngine;

// Level 2 is the settings board; each Frame below touches the screen point at which Host placed
// one button, and every board button is a separate object whose tag names its row.
Host.Load(2);
foreach (var button in new[] { "GrassDensity/MEDIUM", "GrassDistance/HIGH", "TextureQuality/LOW", "TextureFiltering/ENABLED",
	"AntiAliasing/FOUR", "TreeDistances/MEDIUM", "ShadowDistance/LOW", "ShadowCascades/HIGH" })
	Host.Frame(Host.At(button));
Console.WriteLine($"board: grass density {PlayerPrefs.GetFloat("GrassDensity")}, texture limit {PlayerPrefs.GetInt("TextureQuality")}, shadow cascades {PlayerPrefs.GetInt("ShadowCascades")} saved");

// Loading clears the scene and the button table, so the board's objects are gone and the names
// below refer to the menu's buttons.
Host.Load(0);
var anim = GameObject.FindObjectOfType<RayMenu>().anim;
Host.Frame(Host.At("SETTINGS"));
Console.WriteLine($"menu: SETTINGS plays {anim.state}");
Host.Frame(Host.At("HIGH"));
Console.WriteLine($"menu: HIGH sets quality level {QualitySettings.GetQualityLevel()}");
Host.Frame(Host.At("BACK"));
Console.WriteLine($"menu: BACK plays {anim.state}");
// Host.Frame loads a requested level only after every script's Update and OnGUI, so by the next
// line loadedLevel already shows it and the scene is the game.
Host.Frame(Host.At("PLAY"));
Console.WriteLine($"menu: PLAY loads level {Application.loadedLevel}");

var terrain = Terrain.activeTerrain;
Console.WriteLine($"game: restored grass density {terrain.detailObjectDensity}, distance {terrain.detailObjectDistance}, tree distance {terrain.treeDistance}, "
	+ $"texture limit {QualitySettings.masterTextureLimit}, filtering {QualitySettings.anisotropicFiltering}, anti-aliasing {QualitySettings.antiAliasing}, "
	+ $"shadow distance {QualitySettings.shadowDistance}, cascades {QualitySettings.shadowCascades}");
// The weights are indexed [y, x, layer] over 16 by 16 texels; column 2 lies over the host's flat
// left half and column 12 over the slope.
float[,,] maps = terrain.terrainData.alphamaps;
foreach (var (texel, column) in new[] { ("flat", 2), ("steep", 12) })
	Console.WriteLine($"game: splat weights of a {texel} texel {string.Join(", ", Enumerable.Range(0, 4).Select(i => maps[4, column, i].ToString("0.00")))}");

var headlights = GameObject.FindObjectOfType<Headlights>();
// The clock gains deltaTime times rate per frame, 1/30 × 0.1 = 1/300 h, so reaching 22 from 12
// takes about 3000 frames, and going on to 2 wraps past midnight through the modulo.
foreach (var hour in new[] { 22, 2, 5 }) {
	while ((int)headlights.script.worldTimeHour != hour)
		Host.Frame();
	Console.WriteLine($"game: at {headlights.script.worldTimeHour:0.00} h the lights are {(headlights.lights.activeSelf ? "on" : "off")}");
}

// GUILayout.shown is emptied at the start of each frame and then collects every button label laid
// out in order, so Skip(3) drops the first three labels of the frame in which Quality was clicked.
Host.Frame(click: "Quality");
Console.WriteLine($"game menu: Quality shows {string.Join(", ", GUILayout.shown.Skip(3))}");
Host.Frame(click: "High");
Console.WriteLine($"game menu: High sets quality level {QualitySettings.GetQualityLevel()}");
Host.Frame(click: "Back");
// Restart reloads level 1, which builds new objects, so a GameMenu found afterwards is a different
// instance from this one.
var gameMenu = GameObject.FindObjectOfType<GameMenu>();
Host.Frame(click: "Restart");
Console.WriteLine($"game menu: Restart reloads level {Application.loadedLevel} (a new scene: {GameObject.FindObjectOfType<GameMenu>() != gameMenu})");
Host.Frame(click: "Resume");
Console.WriteLine($"game menu: Resume closes it (main page open: {GameObject.FindObjectOfType<GameMenu>().mainMenu})");

// A press lasts one frame only, because the next Frame replaces buttonsDown.
Host.Frame(press: "PauseGame");
Console.WriteLine($"pause: paused {GameObject.FindObjectOfType<Pause>().isPaused}, time scale {Time.timeScale}, sound paused {AudioListener.pause}, page {string.Join(", ", GUILayout.shown)}");
Host.Frame(click: "Resume");
// The time scale and sound are read after one more empty frame, as the test does.
Host.Frame();
Console.WriteLine($"pause: Resume, next frame time scale {Time.timeScale}, sound paused {AudioListener.pause}");
Host.Frame(press: "PauseGame");
Host.Frame(click: "Main Menu");
Console.WriteLine($"pause: Main Menu loads level {Application.loadedLevel}");
