/*
 * Sets up one gameplay scene for a motorcycle level chosen earlier, then handles pause, resume and
 * leaving the scene. Awake runs first: it activates the camera and motorcycle pair picked in the
 * garage, turns the music on or off, and sets the skybox, ambient colors and camera rendering path
 * from the saved "level" preference. Start then hides every level object, looks up tagged spawn
 * markers, and for the saved level enables one environment, moves the chosen motorcycle onto that
 * level's marker and activates its level object. Start therefore depends on the Motorcycle that
 * Awake set. Static fields carry state between this class, other scripts and scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    public static int counter = 0;

    /// <summary>
    /// Copy of the saved "level" preference, read in Start. nextlevel adds one to it to get the
    /// following level.
    /// </summary>
    int getlevel;

    /// <summary>
    /// The Inspector value is replaced in Awake by the Motorcycles entry that matches the garage
    /// choice. If no choice matches, the Inspector value stays, and Start moves that object
    /// instead.
    /// </summary>
    public GameObject Motorcycle;
    /// <summary>
    /// Parallel to Motorcycles: entry i is the camera for motorcycle i. Both arrays need at least
    /// nine entries in the same order for the indices Awake uses.
    /// </summary>
    public GameObject[] Cameras;
    /// <summary>
    /// Indexed by level number minus one, so levels 1–45 need 45 entries. For levels 16–21 and 31,
    /// the first child of the entry is enabled as an intro camera animation.
    /// </summary>
    public GameObject[] LevelsObj;
    /// <summary>
    /// Static, so the value survives scene loads. It is written to scoreText in Start and whenever
    /// UpdateScore is raised.
    /// </summary>
    public static int score;
    /// <summary>
    /// Static flag: 0 lets the next Start enable the intro child for the levels that have one, and
    /// 1 skips it. nextlevel, OnHome and OnRestart reset it to 0.
    /// </summary>
    public static int cameraAnim;
    public GameObject[] Motorcycles;
    /// <summary>
    /// Only used by level 3, which switches on all entries at once.
    /// </summary>
    public GameObject[] Level3StonesAnim;
    public GameObject[] M1tyres;
    public GameObject[] M2tyres;
    public GameObject[] M3tyres;

    /// <summary>
    /// ControlPanel and PausePanel are swapped by Onpause and OnResume, so only one of them is
    /// visible at a time.
    /// </summary>
    public GameObject ControlPanel;
    public GameObject PausePanel;
    public GameObject mainCamera;

    /// <summary>
    /// For a level in 1–45, Start enables one of these: desert for levels 1–15, city for 16–30 and
    /// lake for 31–45. This code never disables any of them, so the others keep whatever state the
    /// scene gives them.
    /// </summary>
    public GameObject CityEnvironment;
    public GameObject DesertEnvironment;
    public GameObject LakeEnvironments;
    /// <summary>
    /// Level18OffBuildings is switched off only in level 18, and Level23OffBuildings in levels 23
    /// and 30.
    /// </summary>
    public GameObject Level18OffBuildings;
    public GameObject Level23OffBuildings;

    /// <summary>
    /// Spawn markers filled by tag in Start. Each supplies the position and rotation the motorcycle
    /// takes for its level, and each is read only in its own level's branch.
    /// </summary>
    private GameObject lvl1Pos = null;
    private GameObject lvl2Pos = null;
    private GameObject lvl3Pos = null;
    private GameObject lvl4Pos = null;
    private GameObject lvl5Pos = null;
    private GameObject lvl6Pos = null;
    private GameObject lvl7Pos = null;
    private GameObject lvl8Pos = null;
    private GameObject lvl9Pos = null;
    private GameObject lvl10Pos = null;
    private GameObject lvl11Pos = null;
    private GameObject lvl12Pos = null;
    private GameObject lvl13Pos = null;
    private GameObject lvl14Pos = null;
    private GameObject lvl15Pos = null;
    private GameObject lvl16Pos = null;
    private GameObject lvl17Pos = null;
    private GameObject lvl18Pos = null;
    private GameObject lvl19Pos = null;
    private GameObject lvl20Pos = null;
    private GameObject lvl21Pos = null;
    private GameObject lvl22Pos = null;
    private GameObject lvl23Pos = null;
    private GameObject lvl24Pos = null;
    private GameObject lvl25Pos = null;
    private GameObject lvl26Pos = null;
    private GameObject lvl27Pos = null;
    private GameObject lvl28Pos = null;
    private GameObject lvl29Pos = null;
    private GameObject lvl30Pos = null;
    private GameObject lvl31Pos = null;
    private GameObject lvl32Pos = null;
    private GameObject lvl33Pos = null;
    private GameObject lvl34Pos = null;
    private GameObject lvl35Pos = null;
    private GameObject lvl36Pos = null;
    private GameObject lvl37Pos = null;
    private GameObject lvl38Pos = null;
    private GameObject lvl39Pos = null;
    private GameObject lvl40Pos = null;
    private GameObject lvl41Pos = null;
    private GameObject lvl42Pos = null;
    private GameObject lvl43Pos = null;
    private GameObject lvl44Pos = null;
    private GameObject lvl45Pos = null;

    /// <summary>
    /// Refreshed in Start and in Update whenever UpdateScore is 1.
    /// </summary>
    public Text scoreText;

    /// <summary>
    /// desertSkybox is applied for saved levels up to 30 (desert and city), laketSkybox for
    /// anything above.
    /// </summary>
    public Material desertSkybox;
    public Material laketSkybox;

    /// <summary>
    /// Scratch RGBA components in the 0–1 range. For levels up to 30, Awake overwrites them three
    /// times while building the ambient colors, so Inspector values are replaced there.
    /// </summary>
    public float rColor = 10.0f;
    public float gColor = 10.0f;
    public float bColor = 10.0f;
    public float aColor = 10.0f;

    /// <summary>
    /// Other code sets this to 1 to ask Update to redraw the score once; Update then clears it.
    /// </summary>
    public static int UpdateScore = 0;
    /// <summary>
    /// Static, so it survives the scene load that nextlevel triggers. For example, calling
    /// nextlevel on level 7 leaves 8 here when LevelSelection starts.
    /// </summary>
    public static int nextLevel = 0;

    /// <summary>
    /// Found by tag in Awake. The scene needs an object tagged BackgroundSound that has an
    /// AudioSource, or the GetComponent call below runs on null.
    /// </summary>
    private GameObject backgroundSound;

    /// <summary>
    /// Unity calls Awake before Start, so the motorcycle and camera activated here are the ones
    /// Start moves to the spawn marker.
    /// </summary>
    void Awake(){

        // Cleared each time this scene loads; only nextlevel sets it again.
        nextLevel = 0;
        backgroundSound = GameObject.FindGameObjectWithTag ("BackgroundSound");
        // Loading.Sounds equal to 0 means music on; any other value disables the AudioSource.
        if (Loading.Sounds == 0) {
            backgroundSound.GetComponent<AudioSource> ().enabled = true;
        } else {
            backgroundSound.GetComponent<AudioSource> ().enabled = false;
        }

        // Starts the Unity Ads service, which Onpause later queries with IsReady before showing an
        // ad.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        // Maps the two garage choices to one index, (characterSelect − 1) × 3 + (bikeselect − 1),
        // used for both Cameras and Motorcycles. Character 2 with bike 3 gives index 5. Values
        // outside 1–3 activate nothing and leave Motorcycle unchanged.
        if (GarageMan.characterSelect == 1) {
            if (GarageMan.bikeselect == 1) {
                Cameras[0].gameObject.SetActive(true);
                Motorcycles[0].gameObject.SetActive(true);
                Motorcycle = Motorcycles[0];
            } else if (GarageMan.bikeselect == 2) {
                Cameras[1].gameObject.SetActive(true);
                Motorcycles[1].gameObject.SetActive(true);
                Motorcycle = Motorcycles[1];
            } else if (GarageMan.bikeselect == 3) {
                Cameras[2].gameObject.SetActive(true);
                Motorcycles[2].gameObject.SetActive(true);
                Motorcycle = Motorcycles[2];
            }
        } else if (GarageMan.characterSelect == 2) {
            if (GarageMan.bikeselect == 1) {
                Cameras[3].gameObject.SetActive(true);
                Motorcycles[3].gameObject.SetActive(true);
                Motorcycle = Motorcycles[3];
            } else if (GarageMan.bikeselect == 2) {
                Cameras[4].gameObject.SetActive(true);
                Motorcycles[4].gameObject.SetActive(true);
                Motorcycle = Motorcycles[4];
            } else if (GarageMan.bikeselect == 3) {
                Cameras[5].gameObject.SetActive(true);
                Motorcycles[5].gameObject.SetActive(true);
                Motorcycle = Motorcycles[5];
            }
        } else if (GarageMan.characterSelect == 3) {
            if (GarageMan.bikeselect == 1) {
                Cameras[6].gameObject.SetActive(true);
                Motorcycles[6].gameObject.SetActive(true);
                Motorcycle = Motorcycles[6];
            } else if (GarageMan.bikeselect == 2) {
                Cameras[7].gameObject.SetActive(true);
                Motorcycles[7].gameObject.SetActive(true);
                Motorcycle = Motorcycles[7];
            } else if (GarageMan.bikeselect == 3) {
                Cameras[8].gameObject.SetActive(true);
                Motorcycles[8].gameObject.SetActive(true);
                Motorcycle = Motorcycles[8];
            }
        }

        // Levels up to 30 get the desert skybox and a fixed ambient gradient. Lake levels above 30
        // only switch the skybox and keep the scene's ambient colors. A missing "level" key reads
        // as 0 and takes this first branch.
        if (PlayerPrefs.GetInt ("level") <= 30) {
            // City levels 16–30 switch every camera to the VertexLit rendering path, so every
            // Cameras entry must carry a Camera component.
            if (PlayerPrefs.GetInt ("level") > 15 && PlayerPrefs.GetInt ("level") <= 30) {
                for(int i = 0 ; i < Cameras.Length ; i++){
                    Cameras[i].GetComponent<Camera> ().renderingPath = RenderingPath.VertexLit;
                } 
            }
            RenderSettings.skybox = desertSkybox;
            // 98/255 ≈ 0.384 in each channel gives a mid grey sky color with alpha 1.
            rColor = 98.0f / 255.0f;
            gColor = 98.0f / 255.0f;
            bColor = 98.0f / 255.0f;
            aColor = 255.0f / 255.0f;
            RenderSettings.ambientSkyColor = new Color(rColor, gColor, bColor, aColor);

            // 74, 76 and 54 over 255 give about 0.290, 0.298 and 0.212 for the horizon color.
            rColor = 74.0f / 255.0f;
            gColor = 76.0f / 255.0f;
            bColor = 54.0f / 255.0f;
            aColor = 255.0f / 255.0f;
            RenderSettings.ambientEquatorColor = new Color(rColor, gColor, bColor, aColor);

            // The ground color is black with full alpha.
            rColor = 0.0f / 255.0f;
            gColor = 0.0f / 255.0f;
            bColor = 0.0f / 255.0f;
            aColor = 255.0f / 255.0f;
            RenderSettings.ambientGroundColor = new Color(rColor, gColor, bColor, aColor);


        } else {
            RenderSettings.skybox = laketSkybox;
        }

    }

    void Start ()
    {
        // Shows the score carried over in the static field before any update request arrives.
        scoreText.text = "" + score;

        // Every level object is turned off first, so only the one chosen below ends up active.
        for (int i = 0; i < LevelsObj.Length; i++) {
            LevelsObj[i].gameObject.SetActive(false);
        }
            

        // Shows the banner named defaultBanner; Onpause removes it and OnResume shows it again.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner,admob.AdPosition.TOP_LEFT, 0 ,"defaultBanner");

        // All 45 markers are looked up whatever the level, though only one is used below.
        lvl1Pos = GameObject.FindGameObjectWithTag ("lvl1Pos");
        lvl2Pos = GameObject.FindGameObjectWithTag ("lvl2Pos");
        lvl3Pos = GameObject.FindGameObjectWithTag ("lvl3Pos");
        lvl4Pos = GameObject.FindGameObjectWithTag ("lvl4Pos");
        lvl5Pos = GameObject.FindGameObjectWithTag ("lvl5Pos");
        lvl6Pos = GameObject.FindGameObjectWithTag ("lvl6Pos");
        lvl7Pos = GameObject.FindGameObjectWithTag ("lvl7Pos");
        lvl8Pos = GameObject.FindGameObjectWithTag ("lvl8Pos");
        lvl9Pos = GameObject.FindGameObjectWithTag ("lvl9Pos");
        lvl10Pos = GameObject.FindGameObjectWithTag ("lvl10Pos");

        lvl11Pos = GameObject.FindGameObjectWithTag ("lvl11Pos");
        lvl12Pos = GameObject.FindGameObjectWithTag ("lvl12Pos");
        lvl13Pos = GameObject.FindGameObjectWithTag ("lvl13Pos");
        lvl14Pos = GameObject.FindGameObjectWithTag ("lvl14Pos");
        lvl15Pos = GameObject.FindGameObjectWithTag ("lvl15Pos");
        lvl16Pos = GameObject.FindGameObjectWithTag ("lvl16Pos");
        lvl17Pos = GameObject.FindGameObjectWithTag ("lvl17Pos");
        lvl18Pos = GameObject.FindGameObjectWithTag ("lvl18Pos");
        lvl19Pos = GameObject.FindGameObjectWithTag ("lvl19Pos");
        lvl20Pos = GameObject.FindGameObjectWithTag ("lvl20Pos");

        lvl21Pos = GameObject.FindGameObjectWithTag ("lvl21Pos");
        lvl22Pos = GameObject.FindGameObjectWithTag ("lvl22Pos");
        lvl23Pos = GameObject.FindGameObjectWithTag ("lvl23Pos");
        lvl24Pos = GameObject.FindGameObjectWithTag ("lvl24Pos");
        lvl25Pos = GameObject.FindGameObjectWithTag ("lvl25Pos");
        lvl26Pos = GameObject.FindGameObjectWithTag ("lvl26Pos");
        lvl27Pos = GameObject.FindGameObjectWithTag ("lvl27Pos");
        lvl28Pos = GameObject.FindGameObjectWithTag ("lvl28Pos");
        lvl29Pos = GameObject.FindGameObjectWithTag ("lvl29Pos");
        lvl30Pos = GameObject.FindGameObjectWithTag ("lvl30Pos");

        lvl31Pos = GameObject.FindGameObjectWithTag ("lvl31Pos");
        lvl32Pos = GameObject.FindGameObjectWithTag ("lvl32Pos");
        lvl33Pos = GameObject.FindGameObjectWithTag ("lvl33Pos");
        lvl34Pos = GameObject.FindGameObjectWithTag ("lvl34Pos");
        lvl35Pos = GameObject.FindGameObjectWithTag ("lvl35Pos");
        lvl36Pos = GameObject.FindGameObjectWithTag ("lvl36Pos");
        lvl37Pos = GameObject.FindGameObjectWithTag ("lvl37Pos");
        lvl38Pos = GameObject.FindGameObjectWithTag ("lvl38Pos");
        lvl39Pos = GameObject.FindGameObjectWithTag ("lvl39Pos");
        lvl40Pos = GameObject.FindGameObjectWithTag ("lvl40Pos");

        lvl41Pos = GameObject.FindGameObjectWithTag ("lvl41Pos");
        lvl42Pos = GameObject.FindGameObjectWithTag ("lvl42Pos");
        lvl43Pos = GameObject.FindGameObjectWithTag ("lvl43Pos");
        lvl44Pos = GameObject.FindGameObjectWithTag ("lvl44Pos");
        lvl45Pos = GameObject.FindGameObjectWithTag ("lvl45Pos");



        // Levels 1–45 each match one branch. Any other value, including the 0 returned for an
        // absent key, leaves every level object off and the motorcycle where the scene placed it.
        getlevel = PlayerPrefs.GetInt("level");



        // Every branch follows one pattern: enable the environment, copy position and rotation
        // from the marker, then activate LevelsObj[level − 1]. Level 1 uses index 0 and level 45
        // uses index 44.
        if (getlevel == 1)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl1Pos.transform.position;
                Motorcycle.transform.rotation = lvl1Pos.transform.rotation;
                LevelsObj[0].gameObject.SetActive(true);
            
        }

        else if (getlevel == 2)
        {

                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl2Pos.transform.position;
                Motorcycle.transform.rotation = lvl2Pos.transform.rotation;
                LevelsObj[1].gameObject.SetActive(true);
            
        }

        else if (getlevel == 3)
        {

                // Level 3 also switches on every stone animation object before its level object.
                for(int i = 0 ; i < Level3StonesAnim.Length ; i++){
                    Level3StonesAnim[i].gameObject.SetActive (true);
                }

                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl3Pos.transform.position;
                Motorcycle.transform.rotation = lvl3Pos.transform.rotation;
                LevelsObj[2].gameObject.SetActive(true);
            
        }

        else if (getlevel == 4)
        {

                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl4Pos.transform.position;
                Motorcycle.transform.rotation = lvl4Pos.transform.rotation;
                LevelsObj[3].gameObject.SetActive(true);
            
        }

        else if (getlevel == 5)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl5Pos.transform.position;
                Motorcycle.transform.rotation = lvl5Pos.transform.rotation;
                LevelsObj[4].gameObject.SetActive(true);
            
        }

        else if (getlevel == 6)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl6Pos.transform.position;
                Motorcycle.transform.rotation = lvl6Pos.transform.rotation;
                LevelsObj[5].gameObject.SetActive(true);
            
        }

        else if (getlevel == 7)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl7Pos.transform.position;
                Motorcycle.transform.rotation = lvl7Pos.transform.rotation;
                LevelsObj[6].gameObject.SetActive(true);
            
        }

        else if (getlevel == 8)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl8Pos.transform.position;
                Motorcycle.transform.rotation = lvl8Pos.transform.rotation;
                LevelsObj[7].gameObject.SetActive(true);
            
        }

        else if (getlevel == 9)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl9Pos.transform.position;
                Motorcycle.transform.rotation = lvl9Pos.transform.rotation;
                LevelsObj[8].gameObject.SetActive(true);
            
        }

        else if (getlevel == 10)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl10Pos.transform.position;
                Motorcycle.transform.rotation = lvl10Pos.transform.rotation;
                LevelsObj[9].gameObject.SetActive(true);
            
        }

        else if (getlevel == 11)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl11Pos.transform.position;
                Motorcycle.transform.rotation = lvl11Pos.transform.rotation;
                LevelsObj[10].gameObject.SetActive(true);
            
        }

        else if (getlevel == 12)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl12Pos.transform.position;
                Motorcycle.transform.rotation = lvl12Pos.transform.rotation;
                LevelsObj[11].gameObject.SetActive(true);
            
        }

        else if (getlevel == 13)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl13Pos.transform.position;
                Motorcycle.transform.rotation = lvl13Pos.transform.rotation;
                LevelsObj[12].gameObject.SetActive(true);
            
        }

        else if (getlevel == 14)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl14Pos.transform.position;
                Motorcycle.transform.rotation = lvl14Pos.transform.rotation;
                LevelsObj[13].gameObject.SetActive(true);
            
        }

        else if (getlevel == 15)
        {
                DesertEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl15Pos.transform.position;
                Motorcycle.transform.rotation = lvl15Pos.transform.rotation;
                LevelsObj[14].gameObject.SetActive(true);
            
        }

        else if (getlevel == 16)
        {

                // Levels 16–21 enable the intro animation stored as child 0 of the level object,
                // but only while cameraAnim is 0. Setting the flag to 1 keeps it off on later
                // loads until a button handler resets it.
                CityEnvironment.SetActive(true);

                if (cameraAnim == 0) {
                    // The child is enabled before its parent level object is activated below, so
                    // it starts running together with the level.
                    LevelsObj [15].gameObject.transform.GetChild (0).gameObject.SetActive (true);
                    cameraAnim = 1;
                }

                Motorcycle.transform.position = lvl16Pos.transform.position;
                Motorcycle.transform.rotation = lvl16Pos.transform.rotation;
                LevelsObj[15].gameObject.SetActive(true);
            
        }

        else if (getlevel == 17)
        {

                CityEnvironment.SetActive(true);

                if (cameraAnim == 0) {
                    LevelsObj [16].gameObject.transform.GetChild (0).gameObject.SetActive (true);
                    cameraAnim = 1;
                }

                Motorcycle.transform.position = lvl17Pos.transform.position;
                Motorcycle.transform.rotation = lvl17Pos.transform.rotation;
                LevelsObj[16].gameObject.SetActive(true);
            
        }

        else if (getlevel == 18)
        {

                CityEnvironment.SetActive(true);

                if (cameraAnim == 0) {
                    LevelsObj [17].gameObject.transform.GetChild (0).gameObject.SetActive (true);
                    cameraAnim = 1;
                }

                // Level 18 additionally switches off the Level18OffBuildings group within the city
                // environment.
                Level18OffBuildings.gameObject.SetActive (false);

                Motorcycle.transform.position = lvl18Pos.transform.position;
                Motorcycle.transform.rotation = lvl18Pos.transform.rotation;
                LevelsObj[17].gameObject.SetActive (true);

        }

        else if (getlevel == 19)
        {

                CityEnvironment.SetActive(true);

                if (cameraAnim == 0) {
                    LevelsObj [18].gameObject.transform.GetChild (0).gameObject.SetActive (true);
                    cameraAnim = 1;
                }

                Motorcycle.transform.position = lvl19Pos.transform.position;
                Motorcycle.transform.rotation = lvl19Pos.transform.rotation;
                LevelsObj[18].gameObject.SetActive(true);
            
        }

        else if (getlevel == 20)
        {

                CityEnvironment.SetActive(true);

                if (cameraAnim == 0) {
                    LevelsObj [19].gameObject.transform.GetChild (0).gameObject.SetActive (true);
                    cameraAnim = 1;
                }

                Motorcycle.transform.position = lvl20Pos.transform.position;
                Motorcycle.transform.rotation = lvl20Pos.transform.rotation;
                LevelsObj[19].gameObject.SetActive(true);
            
        }

        else if (getlevel == 21)
        {

            CityEnvironment.SetActive(true);

                if (cameraAnim == 0) {
                    LevelsObj [20].gameObject.transform.GetChild (0).gameObject.SetActive (true);
                    cameraAnim = 1;
                }

                Motorcycle.transform.position = lvl21Pos.transform.position;
                Motorcycle.transform.rotation = lvl21Pos.transform.rotation;
                LevelsObj[20].gameObject.SetActive(true);
            
        }

        else if (getlevel == 22)
        {

                // Levels 22–30 use the city environment without the intro animation check.
                CityEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl22Pos.transform.position;
                Motorcycle.transform.rotation = lvl22Pos.transform.rotation;
                LevelsObj[21].gameObject.SetActive(true);
            
        }

        else if (getlevel == 23)
        {

                CityEnvironment.SetActive(true);

                // Level 23 switches off the Level23OffBuildings group before placing the
                // motorcycle.
                Level23OffBuildings.SetActive (false);

                Motorcycle.transform.position = lvl23Pos.transform.position;
                Motorcycle.transform.rotation = lvl23Pos.transform.rotation;
                LevelsObj[22].gameObject.SetActive(true);
            
        }

        else if (getlevel == 24)
        {
                CityEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl24Pos.transform.position;
                Motorcycle.transform.rotation = lvl24Pos.transform.rotation;
                LevelsObj[23].gameObject.SetActive(true);
            
        }

        else if (getlevel == 25)
        {
                CityEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl25Pos.transform.position;
                Motorcycle.transform.rotation = lvl25Pos.transform.rotation;
                LevelsObj[24].gameObject.SetActive(true);
            
        }

        else if (getlevel == 26)
        {
                CityEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl26Pos.transform.position;
                Motorcycle.transform.rotation = lvl26Pos.transform.rotation;
                LevelsObj[25].gameObject.SetActive(true);
            
        }

        else if (getlevel == 27)
        {
                CityEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl27Pos.transform.position;
                Motorcycle.transform.rotation = lvl27Pos.transform.rotation;
                LevelsObj[26].gameObject.SetActive(true);
            
        }

        else if (getlevel == 28)
        {

                CityEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl28Pos.transform.position;
                Motorcycle.transform.rotation = lvl28Pos.transform.rotation;
                LevelsObj[27].gameObject.SetActive(true);
            
        }

        else if (getlevel == 29)
        {


                CityEnvironment.SetActive(true);
                Motorcycle.transform.position = lvl29Pos.transform.position;
                Motorcycle.transform.rotation = lvl29Pos.transform.rotation;
                LevelsObj[28].gameObject.SetActive(true);
            
        }

        else if (getlevel == 30)
        {

                CityEnvironment.SetActive(true);
                // Level 30 switches off the same Level23OffBuildings group that level 23 uses.
                Level23OffBuildings.SetActive (false);

                Motorcycle.transform.position = lvl30Pos.transform.position;
                Motorcycle.transform.rotation = lvl30Pos.transform.rotation;
                LevelsObj[29].gameObject.SetActive(true);
            
        }

        else if (getlevel == 31) {

                // Among the lake levels, only 31 has the intro animation check.
                LakeEnvironments.SetActive(true);

                if (cameraAnim == 0) {
                    LevelsObj [30].gameObject.transform.GetChild (0).gameObject.SetActive (true);
                    cameraAnim = 1;
                }

                Motorcycle.transform.position = lvl31Pos.transform.position;
                Motorcycle.transform.rotation = lvl31Pos.transform.rotation;
                LevelsObj[30].gameObject.SetActive(true);
            
        }

        else if (getlevel == 32)
        {
            // Levels 32–45 repeat the lake pattern with no extra objects.
            LakeEnvironments.SetActive(true);
            Motorcycle.transform.position = lvl32Pos.transform.position;
            Motorcycle.transform.rotation = lvl32Pos.transform.rotation;
            LevelsObj[31].gameObject.SetActive(true);
        }

        else if (getlevel == 33)
        {
            LakeEnvironments.SetActive(true);
            Motorcycle.transform.position = lvl33Pos.transform.position;
            Motorcycle.transform.rotation = lvl33Pos.transform.rotation;
            LevelsObj[32].gameObject.SetActive(true);
        }

        else if (getlevel == 34)
        {
            LakeEnvironments.SetActive(true);
            Motorcycle.transform.position = lvl34Pos.transform.position;
            Motorcycle.transform.rotation = lvl34Pos.transform.rotation;
            LevelsObj[33].gameObject.SetActive(true);
        }

        else if (getlevel == 35)
        {

                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl35Pos.transform.position;
                Motorcycle.transform.rotation = lvl35Pos.transform.rotation;
                LevelsObj[34].gameObject.SetActive(true);
            
        }

        else if (getlevel == 36)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl36Pos.transform.position;
                Motorcycle.transform.rotation = lvl36Pos.transform.rotation;
                LevelsObj[35].gameObject.SetActive(true);
            
        }

        else if (getlevel == 37)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl37Pos.transform.position;
                Motorcycle.transform.rotation = lvl37Pos.transform.rotation;
                LevelsObj[36].gameObject.SetActive(true);
            
        }

        else if (getlevel == 38)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl38Pos.transform.position;
                Motorcycle.transform.rotation = lvl38Pos.transform.rotation;
                LevelsObj[37].gameObject.SetActive(true);
            
        }

        else if (getlevel == 39)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl39Pos.transform.position;
                Motorcycle.transform.rotation = lvl39Pos.transform.rotation;
                LevelsObj[38].gameObject.SetActive(true);
            
        }

        else if (getlevel == 40)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl40Pos.transform.position;
                Motorcycle.transform.rotation = lvl40Pos.transform.rotation;
                LevelsObj[39].gameObject.SetActive(true);
            
        }

        else if (getlevel == 41)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl41Pos.transform.position;
                Motorcycle.transform.rotation = lvl41Pos.transform.rotation;
                LevelsObj[40].gameObject.SetActive(true);
            
        }

        else if (getlevel == 42)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl42Pos.transform.position;
                Motorcycle.transform.rotation = lvl42Pos.transform.rotation;
                LevelsObj[41].gameObject.SetActive(true);
            
        }

        else if (getlevel == 43)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl43Pos.transform.position;
                Motorcycle.transform.rotation = lvl43Pos.transform.rotation;
                LevelsObj[42].gameObject.SetActive(true);
            
        }

        else if (getlevel == 44)
        {
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl44Pos.transform.position;
                Motorcycle.transform.rotation = lvl44Pos.transform.rotation;
                LevelsObj[43].gameObject.SetActive(true);
            
        }

        else if (getlevel == 45)
        {
                // Last level handled here; it needs LevelsObj to have at least 45 entries.
                LakeEnvironments.SetActive(true);
                Motorcycle.transform.position = lvl45Pos.transform.position;
                Motorcycle.transform.rotation = lvl45Pos.transform.rotation;
                LevelsObj[44].gameObject.SetActive(true);
            
        }


        
    }

    /// <summary>
    /// Polls the UpdateScore flag every frame, so other scripts can request a redraw by setting a
    /// static field without holding a reference to this component.
    /// </summary>
    void Update(){
        if (UpdateScore == 1) {
            scoreText.text = "" + score;
            // Clearing the flag means each request redraws the text only once.
            UpdateScore = 0;
        }
    }

    /// <summary>
    /// Removes the top banner, then shows a Unity Ads ad when one is ready, falling back to an
    /// admob interstitial, and finally freezes time. A timeScale of 0 stops scaled time, so
    /// deltaTime-driven movement and physics halt while the pause panel is shown.
    /// </summary>
    public void Onpause ()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");

        if (Advertisement.IsReady()) {
            Advertisement.Show();
        } else if (admob.Admob.Instance().isInterstitialReady()) {
            admob.Admob.Instance().showInterstitial();
        }
        Time.timeScale = 0;
        ControlPanel.gameObject.SetActive(false);
        PausePanel.gameObject.SetActive (true);
    }


    /// <summary>
    /// Reverses Onpause: removes the small native banner, shows the top banner again, restores
    /// normal time and swaps the panels back.
    /// </summary>
    public void OnResume ()
    {

        admob.Admob.Instance().removeNativeBanner("small");

        admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner,admob.AdPosition.TOP_LEFT, 0 ,"defaultBanner");

        Time.timeScale = 1;
        PausePanel.gameObject.SetActive (false);
        ControlPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Stores the following level in nextLevel, clears the intro flag and loads LevelSelection.
    /// Time.timeScale is global and persists across scene loads, so it is reset to 1 in case the
    /// call comes from the paused state. LoadScene completes after the current frame, so the lines
    /// after it still run.
    /// </summary>
    public void nextlevel ()
    {
        cameraAnim = 0;
        // Depends on getlevel having been read in Start; before that it is 0 and this gives 1.
        nextLevel = getlevel + 1;
        SceneManager.LoadScene("LevelSelection");
        Time.timeScale = 1;

        // Both native banners are removed before leaving the scene so they do not stay on screen
        // in LevelSelection.
        admob.Admob.Instance().removeNativeBanner("small");
        admob.Admob.Instance().removeNativeBanner("large");
    }
    /// <summary>
    /// Same cleanup as nextlevel: clears the intro flag, removes both native banners and restores
    /// normal time, then loads the Loading scene instead.
    /// </summary>
    public void OnHome ()
    {
        cameraAnim = 0;
        admob.Admob.Instance().removeNativeBanner("small");
        admob.Admob.Instance().removeNativeBanner("large");
        Time.timeScale = 1;
        SceneManager.LoadScene("Loading");

    }

    /// <summary>
    /// Same cleanup as OnHome, but loads scene1. Because cameraAnim is cleared, the intro animation
    /// is enabled again if that scene's Start reaches a level that has one.
    /// </summary>
    public void OnRestart ()
    {
        cameraAnim = 0;
        admob.Admob.Instance().removeNativeBanner("small");
        admob.Admob.Instance().removeNativeBanner("large");
        Time.timeScale = 1;
        SceneManager.LoadScene("scene1");

    }
}
