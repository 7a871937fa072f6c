/*
 * Runs a two-stage garage screen: the player picks one of three bikes, then one of three
 * characters, and the choices are kept in the static bikeselect and characterSelect as numbers 1
 * to 3. The first option in each stage is free. Options 2 and 3 stay locked until a buy method
 * deducts their price from the UserScore stored in PlayerPrefs and writes 1 under the matching Buy
 * key. Picking a locked option shows its lock overlay and disables the next button, so the player
 * cannot move on with it. Bikenext and characterBack switch between the stages, and each resets
 * the stage it opens to its first option.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GarageMan : MonoBehaviour {

	/// <summary>
	/// The garage roots and their panels are switched as pairs, so Start, Bikenext and
	/// characterBack each leave only the bike set or only the character set active.
	/// </summary>
	public GameObject BikeGarage;
	public GameObject BikePanel;
	public GameObject CharacterGarage;
	public GameObject CharacterPanel;

	public GameObject colorpicker;

	/// <summary>
	/// Entries follow the selection number minus one, so Bike2 shows Bikes[1]. BikeLocks[0] is the
	/// overlay for bike 2 and BikeLocks[1] is the overlay for bike 3, so each lock array needs two
	/// entries and each model array needs three.
	/// </summary>
	public GameObject[] Bikes;
	public GameObject[]  BikeLocks;
	public GameObject[]  CharacterBike;

	public GameObject[] Characters;
	public GameObject[]  CharacterLocks;

	/// <summary>
	/// score shows the balance on the bike panel and score2 shows it on the character panel. Bike
	/// purchases refresh score and character purchases refresh score2.
	/// </summary>
	public Text score;public Text score2;
	private int scores;
	/// <summary>
	/// These are static, so the chosen numbers outlive this scene's objects when another scene
	/// loads.
	/// </summary>
	public static int characterSelect = 0;
	public static int bikeselect = 0;

	public Button nextBikeBtn;
	public Button nextCharacterBtn;

	private GameObject backgroundSound;
	// Use this for initialization
	void Start () 
	{
		// FindGameObjectWithTag returns null when no object has the tag, and the GetComponent call
		// below would then throw. The scene therefore needs a BackgroundSound object.
		// Loading.Sounds is 0 when music is on.
		backgroundSound = GameObject.FindGameObjectWithTag ("BackgroundSound");
		if (Loading.Sounds == 0) {
			backgroundSound.GetComponent<AudioSource> ().enabled = true;
		} else {
			backgroundSound.GetComponent<AudioSource> ().enabled = false;
		}

		// The screen opens on the free bike 1, so every lock overlay is hidden and the next button
		// is enabled.
		bikeselect = 1;
		colorpicker.gameObject.SetActive (true);
		BikeLocks [0].gameObject.SetActive (false);
		BikeLocks [1].gameObject.SetActive (false);
		CharacterLocks [0].gameObject.SetActive (false);
		CharacterLocks [1].gameObject.SetActive (false);

		nextBikeBtn.interactable = true;
	
		// GetInt returns 0 when UserScore has never been saved, so a new player sees 0.
		score.text = "" + PlayerPrefs.GetInt ("UserScore");
		score2.text = "" + PlayerPrefs.GetInt ("UserScore");

		BikeGarage.gameObject.SetActive (true);
		CharacterGarage.gameObject.SetActive (false);

		BikePanel.gameObject.SetActive (true);
		CharacterPanel.gameObject.SetActive (false);

		Bikes [0].gameObject.SetActive (true);

	}

	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Bike 1 has no purchase check, so it always re-enables the next button and hides both bike
	/// locks.
	/// </summary>
	public void Bike1()
	{
		colorpicker.gameObject.SetActive (true);
		BikeLocks [0].gameObject.SetActive (false);
		BikeLocks [1].gameObject.SetActive (false);

		bikeselect = 1;
		for (int i = 0; i < Bikes.Length; i++) 
		{
			Bikes [i].gameObject.SetActive (false);
		}
		Bikes [0].gameObject.SetActive (true);
		nextBikeBtn.interactable = true;

	}

	public void Bike2()
	{
		bikeselect = 2;
		colorpicker.gameObject.SetActive (false);
		BikeLocks [1].gameObject.SetActive (false);

		// A missing Bike2Buy key reads as 0, which counts as not bought. The else-if branch covers
		// every other case.
		if (PlayerPrefs.GetInt ("Bike2Buy") != 1) {
			nextBikeBtn.interactable = false;
			BikeLocks [0].gameObject.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Bike2Buy") == 1) {
			BikeLocks [0].gameObject.SetActive (false);
			nextBikeBtn.interactable = true;
		}
		for (int i = 0; i < Bikes.Length; i++) 
		{
			Bikes [i].gameObject.SetActive (false);
		}

		Bikes [1].gameObject.SetActive (true);
	}


	public void Bike3()
	{
		bikeselect = 3;
		colorpicker.gameObject.SetActive (true);
		BikeLocks [0].gameObject.SetActive (false);

		if (PlayerPrefs.GetInt ("Bike3Buy") != 1) {
			nextBikeBtn.interactable = false;
			BikeLocks [1].gameObject.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Bike3Buy") == 1) {
			BikeLocks [1].gameObject.SetActive (false);
			nextBikeBtn.interactable = true;
		}
		for (int i = 0; i < Bikes.Length; i++) 
		{
			Bikes [i].gameObject.SetActive (false);
		}
		Bikes [2].gameObject.SetActive (true);

	}


	/// <summary>
	/// The bike methods disable nextBikeBtn while a locked bike is shown, so the bikeselect value
	/// carried forward from here is normally one the player owns.
	/// </summary>
	public void Bikenext()
	{
		BikeGarage.gameObject.SetActive (false);
		CharacterGarage.gameObject.SetActive (true);

		BikePanel.gameObject.SetActive (false);
		CharacterPanel.gameObject.SetActive (true);

		// The balance may have changed during a bike purchase, so the character panel's text is
		// refreshed before it appears.
		score2.text = "" + PlayerPrefs.GetInt ("UserScore");

		for (int i = 0; i < Characters.Length; i++) {
			Characters [i].gameObject.SetActive (false);
		}

		characterSelect = 1;
		Characters [0].gameObject.SetActive (true);
		nextCharacterBtn.interactable = true;
	}
		

	/// <summary>
	/// Going back always resets the choice to bike 1, even if another bike was selected before.
	/// Every lock is hidden to match that free choice.
	/// </summary>
	public void characterBack()
	{
		BikeLocks [0].gameObject.SetActive (false);
		BikeLocks [1].gameObject.SetActive (false);
		CharacterLocks [0].gameObject.SetActive (false);
		CharacterLocks[1].gameObject.SetActive(false);
		nextBikeBtn.interactable = true;
		colorpicker.gameObject.SetActive (true);
	
		score.text = "" + PlayerPrefs.GetInt ("UserScore");

		BikeGarage.gameObject.SetActive(true);
		CharacterGarage.gameObject.SetActive(false);
		BikePanel.gameObject.SetActive(true);
		CharacterPanel.gameObject.SetActive(false);

		bikeselect = 1;
		for (int i = 0; i < Characters.Length; i++) 
		{
			Characters [i].gameObject.SetActive (false);
		}
		for (int i = 0; i < Bikes.Length; i++) 
		{
			Bikes [i].gameObject.SetActive (false);
		}

		Bikes [0].gameObject.SetActive(true);

	}

	/// <summary>
	/// Character 1 is free, so both character locks are hidden with no PlayerPrefs check.
	/// </summary>
	public void character1()
	{
		characterSelect = 1;
		CharacterLocks [0].gameObject.SetActive (false);
		CharacterLocks [1].gameObject.SetActive (false);
		for (int i = 0; i < Characters.Length; i++) 
		{
			Characters [i].gameObject.SetActive(false);
		}
		Characters [0].gameObject.SetActive(true);
		nextCharacterBtn.interactable = true;
	}

	public void character2()
	{
		characterSelect = 2;
		CharacterLocks [1].gameObject.SetActive (false);
		// Same pattern as Bike2: CharacterLocks[0] belongs to character 2, and a missing key
		// counts as not bought.
		if (PlayerPrefs.GetInt ("Character2Buy") != 1) {
			nextCharacterBtn.interactable = false;
			CharacterLocks [0].gameObject.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Character2Buy") == 1) {
			CharacterLocks [0].gameObject.SetActive (false);
			nextCharacterBtn.interactable = true;
		}
		for (int i = 0; i < Characters.Length; i++) 
		{
			Characters [i].gameObject.SetActive(false);
		}
		Characters [1].gameObject.SetActive(true);
	}

	public void character3()
	{
		characterSelect = 3;
		CharacterLocks [0].gameObject.SetActive (false);
		if (PlayerPrefs.GetInt ("Character3Buy") != 1) {
			nextCharacterBtn.interactable = false;
			CharacterLocks [1].gameObject.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Character3Buy") == 1) {
			CharacterLocks [1].gameObject.SetActive (false);
			nextCharacterBtn.interactable = true;
		}
		for (int i = 0; i < Characters.Length; i++) 
		{
			Characters [i].gameObject.SetActive(false);
		}
		Characters [2].gameObject.SetActive(true);

	}

	/// <summary>
	/// LoadScene by name needs a scene called LevelSelection in the build settings.
	/// </summary>
	public void levelselection()
	{
		SceneManager.LoadScene ("LevelSelection");
	}


	/// <summary>
	/// Character 2 costs 2000. For example, a balance of 2500 becomes 500, is saved, and unlocks
	/// the current choice. With 1999 or less, nothing changes and no message is shown.
	/// </summary>
	public void Character2Buy()
	{
		scores = PlayerPrefs.GetInt ("UserScore");

		if (scores >= 2000) 
		{
			scores = scores - 2000;
			PlayerPrefs.SetInt ("UserScore",scores);
			score2.text = "" + scores;
			CharacterLocks [0].gameObject.SetActive (false);
			PlayerPrefs.SetInt ("Character2Buy", 1);
			nextCharacterBtn.interactable = true;
		}


	}

	/// <summary>
	/// Character 3 costs 3000. The test uses &gt;=, so an exact balance of 3000 is enough and
	/// leaves 0.
	/// </summary>
	public void Character3Buy()
	{
		scores = PlayerPrefs.GetInt ("UserScore");

		if (scores >= 3000) 
		{
			scores = scores - 3000;
			PlayerPrefs.SetInt ("UserScore", scores);
			score2.text = "" + scores;
			CharacterLocks [1].gameObject.SetActive (false);
			PlayerPrefs.SetInt ("Character3Buy", 1);
			nextCharacterBtn.interactable = true;
		}
	}

	/// <summary>
	/// Bike 2 costs 1500. A balance of 1499 leaves everything unchanged.
	/// </summary>
	public void Bike2Buy()
	{
		scores = PlayerPrefs.GetInt ("UserScore");

		if (scores >= 1500) 
		{
			scores = scores - 1500;
			PlayerPrefs.SetInt ("UserScore",scores);
			score.text = "" + scores;
			BikeLocks [0].gameObject.SetActive (false);
			PlayerPrefs.SetInt ("Bike2Buy", 1);
			nextBikeBtn.interactable = true;
		}
	}

	/// <summary>
	/// Bike 3 costs 2000 and clears BikeLocks[1], the overlay shown by Bike3.
	/// </summary>
	public void Bike3Buy()
	{
		scores = PlayerPrefs.GetInt ("UserScore");

		if (scores >= 2000) 
		{
			scores = scores - 2000;
			PlayerPrefs.SetInt ("UserScore",scores);
			score.text = "" + scores;
			BikeLocks [1].gameObject.SetActive (false);
			PlayerPrefs.SetInt ("Bike3Buy", 1);
			nextBikeBtn.interactable = true;
		}
	}

	public void garageBacktoMain()
	{
		SceneManager.LoadScene ("Loading");
	}

	/// <summary>
	/// This only raises the static change flag on ChangeColor. No colour value is passed from here.
	/// </summary>
	public void redB1()
	{
		ChangeColor.change = 1;
	}

}
