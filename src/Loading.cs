/*
 * Runs the main menu. Start keeps the screen awake and applies the music and volume settings. It
 * shows a loading panel for 4 seconds before the menu and a banner after 1 second. The static
 * Sounds and PlayerSounds hold the music and gameplay-sound choices across scenes, and other
 * scenes read Sounds when they start. Volume is saved under the Sound key, so it is restored on
 * the next launch. The remaining handlers open settings, confirm exit, start play or open store
 * pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{

	public GameObject LoadingPanel;
	public GameObject MenuPanel;
	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject exitpanel;
	public GameObject MenuPanelbtbn;
	public GameObject settingspanel;
	public GameObject[] settingbuttons;

	/// <summary>
	/// Starts true to match a volume of 1 when no Sound key has been saved.
	/// </summary>
	private bool isSoundOn = true;
	/// <summary>
	/// Sounds is 0 when background music is on and 1 when it is off. PlayerSounds is 1 when
	/// gameplay sound is off.
	/// </summary>
	public static int Sounds=0;
	public static int PlayerSounds;
	private GameObject backgroundSound;
	// Use this for initialization
	void Start ()
	{	
		// NeverSleep keeps the device screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		backgroundSound = GameObject.FindGameObjectWithTag ("BackgroundSound");
		if (Sounds == 0) {
			backgroundSound.GetComponent<AudioSource> ().enabled = true;
		} else {
			backgroundSound.GetComponent<AudioSource> ().enabled = false;
		}

			// The old banner is removed before addelay shows a new one under the same name one
			// second later.
			admob.Admob.Instance ().removeBanner("defaultBanner");
		Invoke ("addelay", 1);

		// Sound stores 1 for muted and 2 for on. With no key (0), the volume and icons stay as set
		// in the scene.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			AudioListener.volume = 0;
			isSoundOn = false;
			soundOff.gameObject.SetActive (true);
			soundOn.gameObject.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("Sound") == 2) {
			AudioListener.volume = 1;
			soundOff.gameObject.SetActive (false);
			soundOn.gameObject.SetActive (true);
			isSoundOn = true;
		}
		LoadingPanel.gameObject.SetActive (true);
		MenuPanel.gameObject.SetActive (false);
		Invoke ("MenuPanelON", 4);
	}

	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void addelay()
	{
		admob.Admob.Instance ().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");

	}
	void MenuPanelON()
	{
		LoadingPanel.gameObject.SetActive (false);
		MenuPanel.gameObject.SetActive (true);
	}
		
	/// <summary>
	/// The menu's rectangle banner is swapped for a smart banner before the garage scene loads.
	/// </summary>
	public void play()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("large1");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
		SceneManager.LoadScene ("garage");

	}

	/// <summary>
	/// Each call flips the state and saves it, so Start restores the same state on the next run.
	/// </summary>
	public void musicOnff()
	{
		if (isSoundOn) 
		{
			AudioListener.volume=0;
			isSoundOn = false;
			soundOff.gameObject.SetActive(true);
			soundOn.gameObject.SetActive(false);
			PlayerPrefs.SetInt ("Sound", 1);
		} else {
			isSoundOn = true;
			soundOff.gameObject.SetActive(false);
			soundOn.gameObject.SetActive(true);
			AudioListener.volume=1;
			PlayerPrefs.SetInt ("Sound",2);
		}

	}
		
	public void OnRateUsClick()
	{
		Application.OpenURL("market://details?id=com.example.bikestunt");
	}

	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void exitgame()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");

		exitpanel.gameObject.SetActive (true);
		MenuPanelbtbn.gameObject.SetActive(false);
	}

	public void yesExit()
	{
		Application.Quit ();
	}

	public void NoExit()
	{
		exitpanel.gameObject.SetActive (false);
		MenuPanelbtbn.gameObject.SetActive(true);
	}

	/// <summary>
	/// Music stops at once, and Sounds = 1 makes the next scenes' Start keep it disabled.
	/// </summary>
	public void backgroundSoundOff()
	{
		backgroundSound.GetComponent<AudioSource> ().enabled = false;
		Sounds = 1;
		settingspanel.gameObject.SetActive (false);
		MenuPanelbtbn.gameObject.SetActive(true);
	}

	public void backgroundSoundON()
	{
		backgroundSound.GetComponent<AudioSource> ().enabled = true;
		Sounds = 0;
		settingspanel.gameObject.SetActive (false);
		MenuPanelbtbn.gameObject.SetActive(true);
	}

	/// <summary>
	/// Only the static flag changes here. Nothing in this class alters audio for it.
	/// </summary>
	public void gameplaySOundoff()
	{
		PlayerSounds = 1;
				settingspanel.gameObject.SetActive (false);
		MenuPanelbtbn.gameObject.SetActive(true);
	}

	public void gameplaySOundON()
	{
		PlayerSounds = 0;
				settingspanel.gameObject.SetActive (false);
		MenuPanelbtbn.gameObject.SetActive(true);
	}

	/// <summary>
	/// Settings buttons are chosen by index: [0] shows when Sounds is 0 and [1] otherwise; [3]
	/// shows when PlayerSounds is 1 and [2] otherwise. settingbuttons needs four entries.
	/// </summary>
	public void settingspanelON()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("large");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

		for (int i = 0; i < settingbuttons.Length; i++) {
			settingbuttons [i].gameObject.SetActive (false);
		}
		if (Sounds == 0) {
			settingbuttons [0].gameObject.SetActive (true);
		} else {
			settingbuttons [1].gameObject.SetActive (true);
		}

		if (PlayerSounds == 1) {
			settingbuttons [3].gameObject.SetActive (true);
		} else {
			settingbuttons [2].gameObject.SetActive (true);
		}
		settingspanel.gameObject.SetActive (true);
		MenuPanelbtbn.gameObject.SetActive(false);
	}

	/// <summary>
	/// Does the reverse of settingspanelON: every settings button is activated, then the ones
	/// settingspanelON would show are hidden. The menu banner is also restored.
	/// </summary>
	public void cancnl()
	{
		admob.Admob.Instance ().removeBanner ("defaultBanner");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");

		for (int i = 0; i < settingbuttons.Length; i++) {
			settingbuttons [i].gameObject.SetActive (true);
		}
		if (Sounds == 0) {
			settingbuttons [0].gameObject.SetActive (false);
		} else {
			settingbuttons [1].gameObject.SetActive (false);
		}

		if (PlayerSounds == 1) {
			settingbuttons [3].gameObject.SetActive (false);
		} else {
			settingbuttons [2].gameObject.SetActive (false);
		}
		settingspanel.gameObject.SetActive (false);
		MenuPanelbtbn.gameObject.SetActive(true);
	}
}
