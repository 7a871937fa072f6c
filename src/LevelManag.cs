/*
 * Runs the level-select scene. Start picks which mode panel opens from GameManager.nextLevel: 1 to
 * 15 opens desert, 16 to 30 opens city, 31 to 45 opens lake, and any other value opens the mode
 * chooser. It then unlocks modes and level buttons from the "LevelN" flags that LevelCOmplete
 * writes. selectLevel saves the chosen level and starts loadingON, which waits, shows an
 * interstitial if one is ready, and loads the gameplay scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManag : MonoBehaviour {

	public GameObject DesertMode;
	public GameObject CityMode;
	public GameObject ModeSelect;
	public GameObject LakeMode;
	public GameObject loading;
	public GameObject citybtnlocks;
	public GameObject lakebtnlocks;
	public Button[] button;
	public Button citybtn;
	public Button lakebtn;
	public GameObject[] locks;
	private GameObject backgroundSound;

	// Use this for initialization
	void Start () 
	{

		// The interstitial is loaded here so that loadingON can find it ready a few seconds later.
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().loadInterstitial ();

		backgroundSound = GameObject.FindGameObjectWithTag ("BackgroundSound");
		if (Loading.Sounds == 0) {
			backgroundSound.GetComponent<AudioSource> ().enabled = true;
		} else {
			backgroundSound.GetComponent<AudioSource> ().enabled = false;
		}
		GameManager.score = 0;
		admob.Admob.Instance ().removeNativeBanner ("large");
		admob.Admob.Instance ().removeBanner("defaultBanner");

		ModeSelect.gameObject.SetActive (true);
		CityMode.gameObject.SetActive(false);
		DesertMode.gameObject.SetActive(false);
		LakeMode.gameObject.SetActive(false);
		// For example, a nextLevel of 20 opens the city panel. A value of 0 or above 45 leaves the
		// mode chooser showing.
		if (GameManager.nextLevel > 0 && GameManager.nextLevel <= 15) {
			ModeSelect.gameObject.SetActive (false);
			DesertMode.gameObject.SetActive (true);
		} else if (GameManager.nextLevel >= 16 && GameManager.nextLevel <= 30) {
			ModeSelect.gameObject.SetActive (false);
			CityMode.gameObject.SetActive (true);
		} else if (GameManager.nextLevel >= 31 && GameManager.nextLevel <= 45) {
			ModeSelect.gameObject.SetActive (false);
			LakeMode.gameObject.SetActive (true);
		}

		// Finishing level 15 unlocks city mode and finishing level 30 unlocks lake mode. These
		// checks only unlock and never lock again.
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			citybtn.interactable = true;
			citybtnlocks.gameObject.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level30") == 1) {
			lakebtn.interactable = true;
			lakebtnlocks.gameObject.SetActive (false);
		}
		// button[i] and locks[i] are enabled when "Level" + (i + 1) holds 1; for example, i = 0
		// checks Level1. locks must have at least as many entries as button.
		for (int i = 0; i < button.Length; i++) {
			if (PlayerPrefs.GetInt ("Level" + (i + 1)) == 1) {
				button [i].interactable = true;
				locks [i].gameObject.SetActive (false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void selectLevel(int l)
	{

		// The "level" key is what LevelCOmplete reads to pick its completion object and its
		// "LevelN" flag.
		PlayerPrefs.SetInt ("level", l );
		StartCoroutine (loadingON ());

	}

	public void desertModeSelect()
	{
		admob.Admob.Instance ().removeNativeBanner ("large");
		ModeSelect.gameObject.SetActive (false);
		DesertMode.gameObject.SetActive (true);
	}

	public void cityModeSelect()
	{
		admob.Admob.Instance ().removeNativeBanner ("large");
		ModeSelect.gameObject.SetActive (false);
		CityMode.gameObject.SetActive (true);
	}

	public void lakeModeSelect()
	{
		admob.Admob.Instance ().removeNativeBanner ("large");
		ModeSelect.gameObject.SetActive (false);
		LakeMode.gameObject.SetActive (true);
	}

	public void BackLevel()
	{
		ModeSelect.gameObject.SetActive (true);
		CityMode.gameObject.SetActive(false);
		DesertMode.gameObject.SetActive(false);
		LakeMode.gameObject.SetActive(false);
	}

	public void BacktoGarage()
	{
		admob.Admob.Instance ().removeNativeBanner ("large");
		SceneManager.LoadScene ("garage");
	}

	/// <summary>
	/// The loading panel stays up for 5 seconds before the ad and the scene load. The interstitial
	/// is reloaded right after it is shown, ready for the next selection.
	/// </summary>
	IEnumerator loadingON()
	{
		loading.SetActive (true);
		yield return new WaitForSeconds (5);
		admob.Admob.Instance ().removeNativeBanner ("large");
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance().loadInterstitial ();
		}
		admob.Admob.Instance ().removeBanner ("defaultBanner");
		SceneManager.LoadScene("scene1");
	}
}
