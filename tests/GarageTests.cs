/*
 * Checks the garage scene by launching the program as its own process through Game, then matching
 * the change lines it prints. Index [0] of a result is the launch, and [n] is the nth command. The
 * prefs file passed in sets the saved score and bought items before launch. Lines about rotation
 * are filtered out in several places, because each command runs a 0.1 s frame in which the shown
 * bike and its wheels keep turning.
 */
using Xunit;

public class GarageTests
{
	[Fact]
	public void GarageOpensOnBike1WithThePointsAndTheMusicSetting()
	{
		// [2] is the output of Loading.play, which opens the garage. Music switched off in the
		// menu just before must still be off there.
		string[] opened = Game.PlaySaved (Game.Prefs ("UserScore 2500"), "Loading.backgroundSoundOff", "Loading.play") [2];
		Assert.Contains ("BackgroundSound: music off", opened);
		Assert.Contains ("score: text \"2500\"", opened);
		Assert.Contains ("score2: text \"2500\"", opened);
		Assert.Contains ("Bikes[0]: shown", opened);
		Assert.Contains ("BikeLocks[0]: hidden", opened);
		Assert.Contains ("CharacterLocks[1]: hidden", opened);
	}

	[Theory]
	[InlineData ("Bike1", "Bike2", "Bike2Buy", "BikeLocks[0]", "nextBikeBtn")]
	[InlineData ("Bike1", "Bike3", "Bike3Buy", "BikeLocks[1]", "nextBikeBtn")]
	[InlineData ("Bikenext", "character2", "Character2Buy", "CharacterLocks[0]", "nextCharacterBtn")]
	[InlineData ("Bikenext", "character3", "Character3Buy", "CharacterLocks[1]", "nextCharacterBtn")]
	public void ANotBoughtChoiceShowsItsLockAndDisablesNext(string panel, string choose, string bought, string lockName, string next)
	{
		// [3] is the output of the choice. With no Buy pref, the choice shows its lock and
		// disables next. With the pref set to 1, neither the lock nor the next button changes.
		string[] locked = Game.Play ("Loading.play", "GarageMan." + panel, "GarageMan." + choose) [3];
		Assert.Contains (lockName + ": shown", locked);
		Assert.Contains (next + ": disabled", locked);
		string[] open = Game.PlaySaved (Game.Prefs (bought + " 1"), "Loading.play", "GarageMan." + panel, "GarageMan." + choose) [3];
		Assert.DoesNotContain (open, l => l.StartsWith (lockName) || l.StartsWith (next));
	}

	[Theory]
	[InlineData ("Bike1", "Bike2", "Bike2Buy", 1500, "score", "BikeLocks[0]", "nextBikeBtn")]
	[InlineData ("Bike1", "Bike3", "Bike3Buy", 2000, "score", "BikeLocks[1]", "nextBikeBtn")]
	[InlineData ("Bikenext", "character2", "Character2Buy", 2000, "score2", "CharacterLocks[0]", "nextCharacterBtn")]
	[InlineData ("Bikenext", "character3", "Character3Buy", 3000, "score2", "CharacterLocks[1]", "nextCharacterBtn")]
	public void BuyingTakesThePriceAndOpensTheChoice(string panel, string choose, string buy, int price, string label, string lockName, string next)
	{
		string[] bought = Game.PlaySaved (Game.Prefs ("UserScore 5000"), "Loading.play", "GarageMan." + panel, "GarageMan." + choose, "GarageMan." + buy) [4];
		// The expected order follows Print: prefs first, then objects in creation order. For
		// example, a 1500 price on 5000 leaves 3500 in both the pref and the label.
		Assert.Equal (new[] { "pref " + buy + ": 1", "pref UserScore: " + (5000 - price), lockName + ": hidden",
			label + ": text \"" + (5000 - price) + "\"", next + ": enabled" }, bought.Where (l => !l.Contains ("rotation")));
		// One point short of the price: nothing but rotation may change, so not even a pref is
		// written.
		string[] refused = Game.PlaySaved (Game.Prefs ("UserScore " + (price - 1)), "Loading.play", "GarageMan." + panel, "GarageMan." + choose, "GarageMan." + buy) [4];
		Assert.DoesNotContain (refused, l => !l.Contains ("rotation"));
	}

	[Fact]
	public void RidersFollowTheBikeAndBackResetsToBike1()
	{
		// Indexes: [3] Bikenext, [4] character2, [5] character1, [6] characterBack. [10] is the
		// final Bikenext after backing out with rider 2 chosen.
		List<string[]> said = Game.Play ("Loading.play", "GarageMan.Bike3", "GarageMan.Bikenext", "GarageMan.character2", "GarageMan.character1", "GarageMan.characterBack",
			"GarageMan.Bikenext", "GarageMan.character2", "GarageMan.characterBack", "GarageMan.Bikenext");
		Assert.Contains ("CharacterGarage: shown", said [3]);
		Assert.Contains ("CharacterPanel: shown", said [3]);
		Assert.Contains ("Characters[0]: shown", said [3]);
		Assert.Contains ("Characters[1]: shown", said [4]);
		Assert.Equal (new[] { "Characters[0]: shown", "Characters[1]: hidden", "CharacterLocks[0]: hidden", "nextCharacterBtn: enabled" },
			said [5].Where (l => !l.Contains ("rotation")));
		Assert.Contains ("BikeGarage: shown", said [6]);
		Assert.Contains ("Bikes[0]: shown", said [6]);
		Assert.Contains ("Bikes[2]: hidden", said [6]);
		Assert.Contains ("BikeLocks[1]: hidden", said [6]);
		Assert.Contains ("nextBikeBtn: enabled", said [6]);
		Assert.Contains ("nextCharacterBtn: enabled", said [10]);
	}

	[Fact]
	public void RedPaintsBike1AndAHexColourPaintsBike3()
	{
		// The hex string is set through the field form of a command and the flag through a second
		// one, so the colour appears only in [5]. For example, 1E = 30 and 30/255 is 0.118.
		List<string[]> said = Game.Play ("Loading.play", "GarageMan.redB1", "GarageMan.Bike3", "changC2.hexstring2 = 1E90FF", "changC2.change2 = 1");
		Assert.Contains ("Bikes[0]: _Color RGBA(1.000, 0.000, 0.000, 1.000)", said [2]);
		Assert.Contains ("Bikes[2]: shader Legacy Shaders/Reflective/Bumped Diffuse", said [3]);
		Assert.Contains ("Bikes[2]: _Color RGBA(0.118, 0.565, 1.000, 1.000)", said [5]);
		Assert.Contains ("Bikes[2]: _ReflectColor RGBA(0.118, 0.565, 1.000, 1.000)", said [5]);
	}

	[Fact]
	public void TheBikeTurnsAboutYAndItsWheelsAboutXAt100DegreesASecond()
	{
		// "wait 1" runs ten 0.1 s frames, and only the rotating objects change: 100° in that
		// second.
		string[] turned = Game.Play ("Loading.play", "wait 1") [2];
		Assert.Equal (new[] { "Bikes[0]: rotation 100.0° about (0.00, 1.00, 0.00)", "Bikes[0]/wheel1: rotation 100.0° about (1.00, 0.00, 0.00)",
			"Bikes[0]/wheel2: rotation 100.0° about (1.00, 0.00, 0.00)" }, turned);
	}

	[Fact]
	public void LeavingTheGarageLoadsLevelSelectionOrTheMenu()
	{
		// The "scene … loaded" line is logged by Player when the pending scene is built.
		Assert.Contains ("scene LevelSelection loaded", Game.Play ("Loading.play", "GarageMan.levelselection") [2]);
		Assert.Contains ("scene Loading loaded", Game.Play ("Loading.play", "GarageMan.garageBacktoMain") [2]);
	}
}
