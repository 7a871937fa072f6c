/*
 * Reacts to the end of a level through two static flags, LevelComleteStatus and LevelFailedStatus.
 * Update polls them every frame and sets each back to 0, so each outcome is handled once. On
 * completion it hides the controls, shows a level-specific object, and after a delay LvlComplete
 * shows an ad, marks the level done, adds GameManager.score to the saved UserScore and reveals
 * stars from GameManager.counter. On failure it shows an ad and the failed panel and clears the
 * GameManager counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCOmplete : MonoBehaviour
{

	public GameObject LevelComplete;
	public GameObject LevelFailed;
	public GameObject ControlPanel;
	public GameObject cameraPatka;
	public GameObject[] Stars;
	public GameObject[] cityLevels;
	public GameObject[] LakeLevels;

	public Text Score;

	/// <summary>
	/// Other code sets these to 1 to trigger the handling in Update.
	/// </summary>
	public static int LevelComleteStatus = 0;
	public static int LevelFailedStatus = 0;
	private int currentScore;

	// Use this for initialization
	void Start ()
	{
		// The ad SDKs are started and their ads fetched early, so the availability checks in
		// Update and LvlComplete can succeed.
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch ();
		admob.Admob.Instance ().loadInterstitial ();
	}

	// Update is called once per frame
	void Update ()
	{
		if (LevelComleteStatus == 1) {
			admob.Admob.Instance ().removeNativeBanner ("small1");
			admob.Admob.Instance ().removeBanner ("defaultBanner");
			ControlPanel.gameObject.SetActive (false);
			print (PlayerPrefs.GetInt ("level"));
			// Levels 16 to 21 map to cityLevels[level - 16]; for example, level 18 uses
			// cityLevels[2], so six entries are needed. Level 31 maps to LakeLevels[0].
			if (PlayerPrefs.GetInt ("level") >= 16 && PlayerPrefs.GetInt ("level") <= 21) {
				cityLevels [(PlayerPrefs.GetInt ("level") - 16)].gameObject.SetActive (true);
				// Invoke calls LvlComplete by name after 4 seconds (3 in the default branch), so
				// the object activated above stays on screen first.
				Invoke ("LvlComplete", 4);
			} else if (PlayerPrefs.GetInt ("level") == 31) {
				LakeLevels [(PlayerPrefs.GetInt ("level") - 31)].gameObject.SetActive (true);
				Invoke ("LvlComplete", 4);
			} else {
				cameraPatka.gameObject.SetActive (true);
				Invoke ("LvlComplete", 3);
			}
			LevelComleteStatus = 0;
		}
		if (LevelFailedStatus == 1) {
			admob.Admob.Instance ().removeNativeBanner ("small1");
			admob.Admob.Instance ().removeBanner ("defaultBanner");

			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (280, 80), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "large");

			// This is a fallback chain: only the first provider reporting a ready ad shows one, so
			// at most one ad appears per failure.
			if (Heyzap.HZInterstitialAd.isAvailable ()) {
				Heyzap.HZInterstitialAd.show ();
			} else if (Heyzap.HZVideoAd.isAvailable ()) {
				Heyzap.HZVideoAd.show ();
			} else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			} else if (admob.Admob.Instance().isInterstitialReady()) {
				admob.Admob.Instance().showInterstitial ();
			}else if(AppLovin.HasPreloadedInterstitial())
			{
				AppLovin.ShowInterstitial ();
				AppLovin.PreloadInterstitial ();
			}
				
				

			// Clearing the shared counter and score keeps a retry from starting with this
			// attempt's values.
			GameManager.counter = 0;
			GameManager.score = 0;
			ControlPanel.gameObject.SetActive (false);
			LevelFailed.gameObject.SetActive (true);
			LevelFailedStatus = 0;
		}
	}

	private void Stars1()
	{
		Stars [1].gameObject.SetActive (true);
	}
	private void Stars2()
	{
		Stars [2].gameObject.SetActive (true);
	}

	private void LvlComplete()
	{
		
		admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (280, 80), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "large");

		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			UnityEngine.Advertisements.Advertisement.Show ();
		} else if (Heyzap.HZVideoAd.isAvailable ()) {
			Heyzap.HZVideoAd.show ();
		} else if (Heyzap.HZInterstitialAd.isAvailable ()) {
			Heyzap.HZInterstitialAd.show ();
		} else if(AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial ();
			AppLovin.PreloadInterstitial ();
		}
			
		Score.text = "YOU GOT " + GameManager.score;
		// Stores a completion flag under "Level" plus the level number, for example "Level15".
		// LevelManag reads these keys to unlock buttons and modes.
		PlayerPrefs.SetInt ("Level" + PlayerPrefs.GetInt ("level").ToString (), 1);
		currentScore = PlayerPrefs.GetInt ("UserScore");
		// The level's points are added to the saved balance; for example, 1200 saved plus 300
		// earned stores 1500.
		currentScore = currentScore + GameManager.score;
		PlayerPrefs.SetInt ("UserScore", currentScore);
		LevelComplete.gameObject.SetActive (true);
		// A counter of 0 or 1 gives three stars, revealed at 0, 0.7 and 1.2 seconds. A counter of
		// 2 gives two stars and anything above 2 gives one. A negative counter shows none. Stars
		// needs three entries.
		if (GameManager.counter == 0||GameManager.counter==1) {
			Stars [0].gameObject.SetActive (true);
			Invoke ("Stars1", 0.7f);
			Invoke ("Stars2", 1.2f);
		}else if (GameManager.counter == 2) {
			Stars [0].gameObject.SetActive (true);
			Invoke ("Stars1", 0.7f);
		}else if (GameManager.counter > 2) {
			Stars [0].gameObject.SetActive (true);
		}
			GameManager.counter = 0;
	}
}
