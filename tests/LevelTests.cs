/*
 * Drives single levels from load to completion or failure and checks what each world sets up and
 * what the end panels do. Game.Level opens a level with saved prefs and returns its load output at
 * index 0, then one array for each further step. Game.Play reaches the same scene through the
 * menus instead. Completion is delayed, so the tests split waits to see the step just before and
 * just after it fires, and pausing holds that delay.
 */
using Xunit;

public class LevelTests
{
	[Fact]
	public void ADesertLevelOpensWithTheChosenRiderAndBikeAtItsStart()
	{
		// The steps are launch, play, the bike and rider choices, selection, level 5 and a 5 s
		// wait, so [7] is the output once the level scene has loaded.
		string[] opened = Game.PlaySaved (Game.Prefs ("Bike3Buy 1", "Character2Buy 1"), "Loading.play", "GarageMan.Bike3", "GarageMan.Bikenext",
			"GarageMan.character2", "GarageMan.levelselection", "LevelManag.selectLevel 5", "wait 5") [7];
		Assert.Contains ("skybox: desertSkybox", opened);
		Assert.Contains ("ambient sky: RGBA(0.384, 0.384, 0.384, 1.000)", opened);
		Assert.Contains ("ambient equator: RGBA(0.290, 0.298, 0.212, 1.000)", opened);
		Assert.Contains ("ambient ground: RGBA(0.000, 0.000, 0.000, 1.000)", opened);
		// In every level checked, the start point is x = 100 × level and z = 10 × level. The turn
		// is 7° × level: level 5 gives (500, 0, 50) and 35°, level 16 gives (1600, 0, 160) and
		// 112°. The chosen bike's camera and motorcycle share index 5.
		Assert.Equal (new[] { "Cameras[5]: shown", "Motorcycles[5]: shown", "Motorcycles[5]: position (500.0, 0.0, 50.0)",
			"Motorcycles[5]: rotation 35.0° about (0.00, 1.00, 0.00)" }, opened.Where (l => l.StartsWith ("Cameras") || l.StartsWith ("Motorcycle")));
		// LevelsObj is zero-based, so level 5 shows LevelsObj[4].
		Assert.Equal (new[] { "LevelsObj[4]: shown" }, opened.Where (l => l.StartsWith ("LevelsObj")));
		Assert.Contains ("DesertEnvironment: shown", opened);
		Assert.Contains ("ad: Admob.showBannerRelative(SmartBanner, TOP_LEFT, 0, defaultBanner)", opened);
	}

	[Fact]
	public void ACityLevelIsVertexLitAndPlaysItsIntroOnce()
	{
		string[] opened = Game.Level (Game.Prefs (), 20) [0];
		// In a city level, nine cameras switch to the VertexLit rendering path.
		Assert.Equal (9, opened.Count (l => l.StartsWith ("Cameras[") && l.EndsWith ("camera path VertexLit")));
		Assert.Contains ("CityEnvironment: shown", opened);
		Assert.Equal (new[] { "LevelsObj[19]: shown", "LevelsObj[19]/intro: shown" }, opened.Where (l => l.StartsWith ("LevelsObj")));
		Assert.Contains ("Motorcycles[0]: position (2000.0, 0.0, 200.0)", opened);
		// The same city level is reached through the menus with cameraAnim set to 1 first. Only
		// the level object is then shown and its intro child stays hidden.
		string[] again = Game.Play ("Loading.play", "GameManager.cameraAnim = 1", "GarageMan.levelselection", "LevelManag.selectLevel 20", "wait 5") [5];
		Assert.Equal (new[] { "LevelsObj[19]: shown" }, again.Where (l => l.StartsWith ("LevelsObj")));
	}

	[Fact]
	public void ALakeLevelHasTheLakeSkyboxAndKeepsTheAmbientLight()
	{
		string[] opened = Game.Level (Game.Prefs (), 40) [0];
		Assert.Contains ("skybox: laketSkybox", opened);
		// Lake levels print no ambient colour or camera-path lines, so the ambient light already
		// in place is left unchanged.
		Assert.DoesNotContain (opened, l => l.StartsWith ("ambient") || l.Contains ("camera path"));
		Assert.Contains ("LakeEnvironments: shown", opened);
		Assert.Equal (new[] { "LevelsObj[39]: shown" }, opened.Where (l => l.StartsWith ("LevelsObj")));
		// Level 31, the first lake level, still shows its intro, while level 40 above shows only
		// its level object.
		Assert.Contains ("LevelsObj[30]/intro: shown", Game.Level (Game.Prefs (), 31) [0]);
	}

	[Theory]
	[InlineData (16, "(1600.0, 0.0, 160.0)", "112.0°")]
	[InlineData (17, "(1700.0, 0.0, 170.0)", "119.0°")]
	public void CityLevels16And17StartAtTheirOwnPoint(int level, string position, string angle)
	{
		string[] opened = Game.Level (Game.Prefs (), level) [0];
		Assert.Contains ("Motorcycles[0]: position " + position, opened);
		Assert.Contains ("Motorcycles[0]: rotation " + angle + " about (0.00, 1.00, 0.00)", opened);
	}

	/// <summary>
	/// Level 30 hides the same Level23OffBuildings object as level 23, and level 3 shows the third
	/// stones animation.
	/// </summary>
	[Theory]
	[InlineData (18, "Level18OffBuildings: hidden")]
	[InlineData (23, "Level23OffBuildings: hidden")]
	[InlineData (30, "Level23OffBuildings: hidden")]
	[InlineData (3, "Level3StonesAnim[2]: shown")]
	public void SomeLevelsHideBuildingsOrShowStones(int level, string change)
	{
		Assert.Contains (change, Game.Level (Game.Prefs (), level) [0]);
	}

	[Fact]
	public void TheScoreLabelRedrawsOnRequest()
	{
		// Setting score alone redraws nothing, so step 1 is empty. The label changes only when
		// UpdateScore is set.
		List<string[]> said = Game.Level (Game.Prefs (), 5, "GameManager.score = 800", "GameManager.UpdateScore = 1");
		Assert.Empty (said [1]);
		Assert.Equal (new[] { "scoreText: text \"800\"" }, said [2]);
	}

	[Fact]
	public void PauseFreezesTimeBehindAnAdAndResumeGoesOn()
	{
		// Completion is flagged in step 1, yet step 3's 5 s wait while paused brings no panel.
		// After resume, a 3 s wait is enough to show LevelComplete.
		List<string[]> said = Game.Level (Game.Prefs (), 5, "LevelCOmplete.LevelComleteStatus = 1", "GameManager.Onpause", "wait 5", "GameManager.OnResume", "wait 3");
		Assert.Contains ("ad: Advertisement.Show()", said [2]);
		Assert.Contains ("time scale: 0", said [2]);
		Assert.Contains ("PausePanel: shown", said [2]);
		Assert.Empty (said [3]);
		Assert.Contains ("time scale: 1", said [4]);
		Assert.Contains ("PausePanel: hidden", said [4]);
		Assert.Contains ("ControlPanel: shown", said [4]);
		Assert.Contains ("LevelComplete: shown", said [5]);
	}

	[Fact]
	public void NextHomeAndRestartLeaveTheLevel()
	{
		string[] next = Game.Level (Game.Prefs (), 15, "GameManager.nextlevel") [1];
		Assert.Contains ("scene LevelSelection loaded", next);
		Assert.Contains ("CityMode: shown", next);
		Assert.Contains ("scene Loading loaded", Game.Level (Game.Prefs (), 16, "GameManager.OnHome") [1]);
		string[] restarted = Game.Level (Game.Prefs (), 16, "GameManager.OnRestart") [1];
		Assert.Contains ("scene scene1 loaded", restarted);
		Assert.Contains ("LevelsObj[15]/intro: shown", restarted);
	}

	/// <summary>
	/// The delay before the complete panel is 4 s for levels 21 and 31 and 3 s for level 22, and
	/// each level shows its own intro object when completion is flagged.
	/// </summary>
	[Theory]
	[InlineData (21, "cityLevels[5]", 4)]
	[InlineData (31, "LakeLevels[0]", 4)]
	[InlineData (22, "cameraPatka", 3)]
	public void ACompletedLevelIsMarkedAndItsPointsAdded(int level, string intro, float seconds)
	{
		// InvariantCulture keeps the decimal point, so 4 − 0.1 becomes "wait 3.9" rather than
		// "3,9" under a comma locale.
		List<string[]> said = Game.Level (Game.Prefs ("UserScore 5000"), level, "GameManager.score = 800", "LevelCOmplete.LevelComleteStatus = 1",
			"wait " + (seconds - 0.1f).ToString (System.Globalization.CultureInfo.InvariantCulture), "wait 0.1");
		Assert.Contains ("print: " + level, said [2]);
		Assert.Contains ("ControlPanel: hidden", said [2]);
		Assert.Contains (intro + ": shown", said [2]);
		Assert.DoesNotContain ("LevelComplete: shown", said [3]);
		Assert.Contains ("ad: Advertisement.Show()", said [4]);
		// The saved 5000 plus the 800 earned gives 5800, and completion also stores 1 under Level
		// followed by the level number.
		Assert.Contains ("pref Level" + level + ": 1", said [4]);
		Assert.Contains ("pref UserScore: 5800", said [4]);
		Assert.Contains ("Score: text \"YOU GOT 800\"", said [4]);
		Assert.Contains ("LevelComplete: shown", said [4]);
	}

	[Theory]
	[InlineData (0, 3)]
	[InlineData (1, 3)]
	[InlineData (2, 2)]
	[InlineData (3, 1)]
	public void FewerCrashesEarnMoreStars(int counter, int stars)
	{
		List<string[]> said = Game.Level (Game.Prefs (), 5, "GameManager.counter = " + counter, "LevelCOmplete.LevelComleteStatus = 1", "wait 3", "wait 1.2");
		// Skip(3) drops the launch, counter and status steps, so stars are counted only from the
		// two waits. A counter of 0 or 1 gives 3 stars, 2 gives 2 and 3 gives 1.
		Assert.Equal (stars, said.Skip (3).SelectMany (s => s).Count (l => l.StartsWith ("Stars[") && l.EndsWith ("shown")));
	}

	[Fact]
	public void AFailedLevelShowsAnAdAndClearsCounterAndScore()
	{
		List<string[]> said = Game.Level (Game.Prefs (), 5, "GameManager.score = 500", "GameManager.counter = 3", "LevelCOmplete.LevelFailedStatus = 1",
			"LevelCOmplete.LevelComleteStatus = 1", "wait 3", "wait 1.2");
		Assert.Contains ("ad: HZInterstitialAd.show()", said [3]);
		Assert.DoesNotContain ("ad: Advertisement.Show()", said [3]);
		Assert.Contains ("ControlPanel: hidden", said [3]);
		Assert.Contains ("LevelFailed: shown", said [3]);
		// Failing cleared score and counter. The later completion reports 0 points and three
		// stars, as a counter of 0 or 1 would, rather than one star for the counter of 3.
		Assert.Contains ("Score: text \"YOU GOT 0\"", said [5]);
		Assert.Equal (3, said.Skip (5).SelectMany (s => s).Count (l => l.StartsWith ("Stars[") && l.EndsWith ("shown")));
	}
}
