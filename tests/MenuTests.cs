/*
 * Covers the start menu: the timed loading screen and banner, the saved mute toggle, the settings
 * panel, exit confirmation, store links, text sharing and entering the garage. Index 0 of each
 * result is what launch printed, and each later index is one step. Wait steps advance game time by
 * the stated seconds.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void LaunchShowsTheLoadingPanelFor4SecondsAndTheBannerAfter1()
	{
		// The waits add up to 0.9, 1.0, 3.9 and 4.0 s, bracketing the banner at 1 s and the menu
		// swap at 4 s.
		List<string[]> said = Game.Play ("wait 0.9", "wait 0.1", "wait 2.9", "wait 0.1");
		Assert.Contains ("screen sleep: never", said [0]);
		Assert.Contains ("LoadingPanel: shown", said [0]);
		Assert.DoesNotContain (said [1], l => l.Contains ("showBannerRelative"));
		Assert.Contains ("ad: Admob.showBannerRelative(MediumRectangle, TOP_LEFT, 0, defaultBanner)", said [2]);
		Assert.Empty (said [3]);
		Assert.Equal (new[] { "LoadingPanel: hidden", "MenuPanel: shown" }, said [4]);
	}

	[Fact]
	public void MuteIsSavedAndRestoredOnTheNextLaunch()
	{
		// The same prefs value goes to both runs, so the second launch reads the Sound key the
		// first one saved. In these runs 1 goes with muted and 2 with sound on.
		string prefs = Game.Prefs ();
		List<string[]> first = Game.PlaySaved (prefs, "Loading.musicOnff");
		Assert.Equal (new[] { "volume: 0", "pref Sound: 1", "soundOn: hidden", "soundOff: shown" }, first [1]);
		List<string[]> second = Game.PlaySaved (prefs, "Loading.musicOnff");
		Assert.Contains ("volume: 0", second [0]);
		Assert.Contains ("soundOff: shown", second [0]);
		Assert.Equal (new[] { "volume: 1", "pref Sound: 2", "soundOn: shown", "soundOff: hidden" }, second [1]);
	}

	[Fact]
	public void SettingsShowTheChosenSoundButtonsAndTurnMusicOff()
	{
		// Step 4 reopens the panel after both sound kinds were turned off. The shown buttons then
		// swap from 0 and 2 to 1 and 3. At step 7, back at the menu, music is still off.
		List<string[]> said = Game.Play ("Loading.settingspanelON", "Loading.backgroundSoundOff", "Loading.gameplaySOundoff",
			"Loading.settingspanelON", "Loading.cancnl", "Loading.play", "GarageMan.garageBacktoMain");
		Assert.Contains ("settingbuttons[0]: shown", said [1]);
		Assert.Contains ("settingbuttons[2]: shown", said [1]);
		Assert.Contains ("settingspanel: shown", said [1]);
		Assert.Contains ("BackgroundSound: music off", said [2]);
		Assert.Contains ("settingspanel: hidden", said [2]);
		Assert.Equal (new[] { "settingbuttons[0]: hidden", "settingbuttons[1]: shown", "settingbuttons[2]: hidden", "settingbuttons[3]: shown" },
			said [4].Where (l => l.StartsWith ("settingbuttons")));
		Assert.Contains ("settingspanel: hidden", said [5]);
		Assert.Contains ("BackgroundSound: music off", said [7]);
	}

	[Fact]
	public void ExitAsksAndYesQuits()
	{
		List<string[]> said = Game.Play ("Loading.exitgame", "Loading.NoExit", "Loading.exitgame", "Loading.yesExit", "Loading.play");
		Assert.Contains ("exitpanel: shown", said [1]);
		Assert.Contains ("MenuPanelbtbn: hidden", said [1]);
		Assert.Equal (new[] { "exitpanel: hidden", "MenuPanelbtbn: shown" }, said [2]);
		Assert.Contains ("quit", said [4]);
		// Five entries are launch plus four steps: the "Loading.play" after quit yields no entry.
		Assert.Equal (5, said.Count);
	}

	[Fact]
	public void RateAndMoreGamesOpenTheStorePages()
	{
		List<string[]> said = Game.Play ("Loading.OnRateUsClick", "Loading.MoreGames");
		Assert.Equal (new[] { "url: market://details?id=com.example.bikestunt" }, said [1]);
		Assert.Equal (new[] { "url: https://play.google.com/store/apps/developer?id=Example+Studio" }, said [2]);
	}

	[Fact]
	public void ShareStartsThePlainTextIntentWithSubjectAndBody()
	{
		// Sharing makes one Android call that starts a send intent with plain text, a subject, and
		// a body holding the store link.
		string started = Assert.Single (Game.Play ("Share.shareText") [1]);
		Assert.StartsWith ("android: com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent [", started);
		Assert.Contains ("setAction(android.content.Intent.ACTION_SEND); setType(text/plain)", started);
		Assert.Contains ("putExtra(android.content.Intent.EXTRA_SUBJECT, Bike Stunt Racing Games 3D)", started);
		Assert.Contains ("putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.bikestunt  Enjoy", started);
	}

	[Fact]
	public void PlayLoadsTheGarage()
	{
		Assert.Contains ("scene garage loaded", Game.Play ("Loading.play") [1]);
	}
}
