/*
 * Checks the level-selection screen: which world panel it opens on, which buttons saved progress
 * unlocks, how the world buttons swap panels, and what picking a level does over time. Each run
 * returns one line array per step, and index 0 is launch. After "Loading.play", a setting and
 * "GarageMan.levelselection", index [3] is therefore the selection screen's output.
 */
using Xunit;

public class LevelSelectionTests
{
	/// <summary>
	/// The cases sit at range edges: 15 still opens DesertMode, 16 opens CityMode and 31 opens
	/// LakeMode, while 0 or 46 fall back to ModeSelect. Only lines naming "Mode" are compared.
	/// </summary>
	[Theory]
	[InlineData (0, "ModeSelect")]
	[InlineData (15, "DesertMode")]
	[InlineData (16, "CityMode")]
	[InlineData (31, "LakeMode")]
	[InlineData (46, "ModeSelect")]
	public void OpensOnTheWorldOfTheNextLevel(int nextLevel, string world)
	{
		string[] opened = Game.Play ("Loading.play", "GameManager.nextLevel = " + nextLevel, "GarageMan.levelselection") [3];
		Assert.Equal (new[] { world + ": shown" }, opened.Where (l => l.Contains ("Mode")));
	}

	[Fact]
	public void ClearedLevelsOpenTheNextButtonAndTheWorlds()
	{
		// Saved keys are one-based and buttons zero-based, so Level1 and Level15 enable button[0]
		// and button[14]. Clearing Level15 also opens the city button, and Level30 opens the lake
		// button. Assert.Equal checks the order of the lines too.
		string[] opened = Game.PlaySaved (Game.Prefs ("Level1 1", "Level15 1"), "Loading.play", "GarageMan.levelselection") [2];
		Assert.Equal (new[] { "citybtnlocks: hidden", "button[0]: enabled", "button[14]: enabled", "citybtn: enabled", "locks[0]: hidden", "locks[14]: hidden" },
			opened.Where (l => l.Contains ("btn") || l.Contains ("button") || l.Contains ("locks")));
		opened = Game.PlaySaved (Game.Prefs ("Level30 1"), "Loading.play", "GarageMan.levelselection") [2];
		Assert.Equal (new[] { "lakebtnlocks: hidden", "button[29]: enabled", "lakebtn: enabled", "locks[29]: hidden" },
			opened.Where (l => l.Contains ("btn") || l.Contains ("button") || l.Contains ("locks")));
	}

	[Fact]
	public void WorldButtonsSwitchTheLevelPanels()
	{
		List<string[]> said = Game.Play ("Loading.play", "GarageMan.levelselection", "LevelManag.desertModeSelect", "LevelManag.BackLevel",
			"LevelManag.cityModeSelect", "LevelManag.BackLevel", "LevelManag.lakeModeSelect", "LevelManag.BacktoGarage");
		Assert.Equal (new[] { "ad: Admob.removeNativeBanner(large)", "DesertMode: shown", "ModeSelect: hidden" }, said [3]);
		Assert.Equal (new[] { "DesertMode: hidden", "ModeSelect: shown" }, said [4]);
		Assert.Contains ("CityMode: shown", said [5]);
		Assert.Equal (new[] { "CityMode: hidden", "ModeSelect: shown" }, said [6]);
		Assert.Contains ("LakeMode: shown", said [7]);
		Assert.Contains ("scene garage loaded", said [8]);
	}

	[Fact]
	public void SelectingALevelSavesItThenShowsTheInterstitialAndLoadsTheLevelAfter5Seconds()
	{
		// The 4.8 s wait prints nothing, and the following 0.1 s step brings both the interstitial
		// and the scene1 load.
		List<string[]> said = Game.Play ("Loading.play", "GarageMan.levelselection", "LevelManag.selectLevel 5", "wait 4.8", "wait 0.1");
		Assert.Equal (new[] { "pref level: 5", "loading: shown" }, said [3]);
		Assert.Empty (said [4]);
		Assert.Contains ("ad: Admob.showInterstitial()", said [5]);
		Assert.Contains ("scene scene1 loaded", said [5]);
	}
}
