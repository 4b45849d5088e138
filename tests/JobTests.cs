using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's statics are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	static T Find<T> () => GameObject.FindObjectOfType<T>();

	[Fact]
	public void SplatWeightsAddUpToOneAndSteepTexelsGetLessOfLayer2 ()
	{
		Host.Load(1);
		float[,,] maps = Terrain.activeTerrain.terrainData.alphamaps;
		// The loops cover all 256 texels, so which index is called x does not matter.
		for (int x = 0; x < 16; x++)
			for (int y = 0; y < 16; y++)
				Assert.Equal(1, maps[x, y, 0] + maps[x, y, 1] + maps[x, y, 2] + maps[x, y, 3], 4);
		Assert.True(maps[4, 12, 2] < maps[4, 2, 2]);
		// Layer 3 is noise over layer 0's fixed 0.5, so their ratio must vary between texels.
		Assert.True(Enumerable.Range(0, 16).Select(x => maps[x, 0, 3] / maps[x, 0, 0]).Distinct().Count() > 1);
	}

	[Fact]
	public void BoardAppliesAndSavesTheTouchedSettingAndAMissOrNoTouchChangesNothing ()
	{
		Host.Load(2);
		Host.Frame(Host.At("GrassDensity/MEDIUM"));
		Host.Frame(Host.At("ShadowCascades/HIGH"));
		Assert.Equal(0.5f, Terrain.activeTerrain.detailObjectDensity);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("GrassDensity"));
		Assert.Equal(4, QualitySettings.shadowCascades);
		Assert.Equal(4, PlayerPrefs.GetInt("ShadowCascades"));
		// The board is not reloaded here; the count is reset by hand so that any change below
		// would show.
		QualitySettings.shadowCascades = 1;
		// Board buttons sit at x 700 to 1300 and y 230 to 1000; each box is 0.5 units wide, which
		// the camera (10 units over 1080 pixels) turns into about 54 pixels, so this point touches
		// nothing.
		Host.Frame(new Vector2(1800, 100));
		Host.Frame();
		Assert.Equal(1, QualitySettings.shadowCascades);
	}

	[Fact]
	public void SettingsSavedOnTheBoardAreRestoredOnTheNextLevel ()
	{
		// With no saved prefs, the level must keep what the host and this test set: tree distance
		// 2000, density 1, shadow distance 150.
		PlayerPrefs.DeleteAll();
		QualitySettings.shadowDistance = 150;
		Host.Load(1);
		Assert.Equal(2000, Terrain.activeTerrain.treeDistance);
		Assert.Equal(1, Terrain.activeTerrain.detailObjectDensity);
		Assert.Equal(150, QualitySettings.shadowDistance);
		Host.Load(2);
		Host.Frame(Host.At("TextureQuality/LOW"));
		Host.Frame(Host.At("TreeDistances/MEDIUM"));
		// Zeroing the limit set by the board means that the 2 read after loading can only come
		// from the saved pref.
		QualitySettings.masterTextureLimit = 0;
		Host.Load(1);
		Assert.Equal(2, QualitySettings.masterTextureLimit);
		Assert.Equal(350, Terrain.activeTerrain.treeDistance);
		foreach (var (saved, filtering) in new[] { (0, AnisotropicFiltering.Disable), (3, AnisotropicFiltering.Enable) }) {
			PlayerPrefs.SetInt("AnisoFiltering", saved);
			// Rerunning Start makes SetTerrain read the new AnisoFiltering value, here 0 and then
			// 3.
			Find<SetTerrain>().SendMessage("Start");
			Assert.Equal(filtering, QualitySettings.anisotropicFiltering);
		}
	}

	[Fact]
	public void MenuButtonsAnimateSetQualityLevelsAndPlay ()
	{
		Host.Load(0);
		var anim = Find<RayMenu>().anim;
		Host.Frame(Host.At("SETTINGS"));
		Assert.Equal("MainToSet", anim.state);
		// Quality levels run from HIGHEST at 4 down to LOWEST at 0, each set by one touch while
		// the settings page stays up.
		string[] levels = { "HIGHEST", "HIGH", "MEDIUM", "LOW", "LOWEST" };
		for (int i = 0; i < levels.Length; i++) {
			Host.Frame(Host.At(levels[i]));
			Assert.Equal(4 - i, QualitySettings.GetQualityLevel());
		}
		Host.Frame(Host.At("BACK"));
		Assert.Equal("SetToMain", anim.state);
		Host.Frame(Host.At("PLAY"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PauseStopsTimeAndSoundUntilResumeAndMainMenuLoadsTheMenu ()
	{
		Host.Load(1);
		// The game menu's main page is closed so that GUILayout.shown holds only the pause page,
		// which is compared in full below.
		Find<GameMenu>().mainMenu = false;
		var pause = Find<Pause>();
		Host.Frame(press: "PauseGame");
		Host.Frame();
		Assert.True(pause.isPaused);
		Assert.Equal(0, Time.deltaTime);
		Assert.True(AudioListener.pause);
		Assert.Equal(new[] { "Resume", "Main Menu" }.Concat(QualitySettings.names), GUILayout.shown);
		Host.Frame(click: "Resume");
		Assert.False(pause.isPaused);
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Host.Frame(press: "PauseGame");
		// A second press toggles the pause off again.
		Host.Frame(press: "PauseGame");
		Assert.False(pause.isPaused);
		Host.Frame(press: "PauseGame");
		Host.Frame(click: "Main Menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void GameMenuSetsQualityRestartsAndResumes ()
	{
		Host.Load(1);
		var menu = Find<GameMenu>();
		Host.Frame(click: "Quality");
		// The empty frame lays out only the quality page, the level names followed by Back.
		Host.Frame();
		Assert.Equal(QualitySettings.names.Append("Back"), GUILayout.shown);
		// High is index 3 of QualitySettings.names.
		Host.Frame(click: "High");
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Host.Frame(click: "Back");
		Assert.True(menu.mainMenu);
		Host.Frame(click: "Restart");
		Assert.False(menu.mainMenu);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotSame(menu, Find<GameMenu>());
		Host.Frame(click: "Resume");
		Assert.False(Find<GameMenu>().mainMenu);
	}

	[Fact]
	public void HeadlightsAreOnFrom22To5AndTheClockWrapsPastMidnight ()
	{
		Host.Load(1);
		// Time.timeScale is a static shared across tests, so it is reset before the clock is
		// relied on.
		Time.timeScale = 1;
		var clock = Find<ToD>();
		var lights = Find<Headlights>().lights;
		foreach (var (hour, on) in new[] { (22f, true), (0f, true), (4f, true), (5f, false) }) {
			clock.worldTimeHour = hour;
			Host.Frame();
			Assert.Equal(on, lights.activeSelf);
		}
		// 23.99 + 1/30 × 3 = 24.09, which the modulo wraps to 0.09.
		clock.worldTimeHour = 23.99f;
		clock.rate = 3;
		Host.Frame();
		Assert.InRange(clock.worldTimeHour, 0, 0.5f);
	}
}
