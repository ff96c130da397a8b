/*
 * Runs one level's session: Start resets the static flags other scripts share (score, health,
 * pause, death, mission), builds HUD button rectangles from the screen size and shows the saved
 * bow, and the public methods answer UI buttons. Pausing, the store, weapon and bundle screens and
 * the dialogs slow Time.timeScale to 0.01; resume, next, restart and menu set time and audio back
 * to 1. next, restart and menu start scene loads, and together with resume they write PlayerPrefs
 * flags such as hideads.
 */
using UnityEngine;
using UnityEngine.UI;



public class GameController : MonoBehaviour
{
	public static int gemCounter = 0;
	public AsyncOperation Loading;
	public GameObject LoadingBarFG;
	public GameObject loadingImg;
	public GameObject bundlePkgs;
	public bool isTouch = false;
	public GameObject tip1;
	public GameObject rcmndWeaponDialog;
	public GameObject tip3;
	public GameObject tip4;
	public Text timerText;

	public GameObject noArrowDialog;
	public bool noArrows = false;
	public bool arrowsCheck = false;

	/// <summary>
	/// Static, so it outlives scene loads: Start shows the wind indicator only while this is false
	/// and SkipWindInd sets it true, so the indicator appears once per app run rather than once per
	/// level.
	/// </summary>
	public static bool isWindIndicator = false;
	public GameObject windIndicator;

	public GameObject hoseTrigger;    
	public GameObject bow1;
	public GameObject bow2;
	public GameObject bow3;
	public GameObject bow4;

	public static bool isCrossAim = false;
	public GameObject pauseDialog;
	public GameObject levelFailDialog;
	public GameObject levelClearDialog;
	public Image healthBar;
	public Image PowerBar;
	public GameObject pausebtn;
	public GameObject storebtn;
	public GameObject zoombtn;
	public GameObject weaponbtn;
	public AnimationClip dieAnim;
	public GameObject storeGrafix;
	public GameObject weaponGrafix;
	public GameObject TopBar;
	public GameObject playerCam;
	public GameObject storeCam;
	public static bool unityAdBool = false;
	public static bool getHit = false;
	public static bool up = false;
	public static bool down = false;
	public static bool updownCheck = false;
	public bool Once = false;
	/// <summary>
	/// The wind indicator, the store and the weapon and no-arrow dialogs set this false;
	/// SkipWindInd, rcmndWeaponDialogHide and resume set it true again.
	/// </summary>
	public static bool isGUI;
	public bool levelComplete = false;
	public bool levelFailAds = false;
	public static bool levelFailed = false;
	static public int weaponCount = 10;
	static public int weaponCountArrow = 10;
	static public int totalArrows = 0;
	public Texture CoinsTexture;
	public CapsuleCollider playerCapsule;
	public Texture2D targetPointer;
	private Rect crossRect;
	private Rect crossRectH;
	public GUISkin guiSkin;
	public Texture texPause;
	public Texture texBG;
	public static bool isPause = false;
	public Texture texSnipper;
	public Texture FireTexture;
	public Texture FireTextureHover;
	/// <summary>
	/// Start sets this to 1000, so the 0 here lasts only until a level starts.
	/// </summary>
	public static float MAX_HEALTH = 0;
	public static int coinsTotal = 0;
	public static int XpTotal = 0;
	public int timeReload;
	public bool isDeathAds = false;
	public bool LevelClearAds = false;
	public bool isPauseAds = true;
	//Controllers
	public GUITexture joystick;
	public GameObject touchpad;
	public GUITexture roundTex;
	public GameObject fireButton;
	public GameObject level;
	public static bool isSnipper;
	public GameObject playerRagdoll;
	//Player Stats
	public static int score = 0;
	int bestScore = 0;
	public static bool playerDeath = false;
	public static bool onDeath = false;
	public static bool missionComplete = false;
	
	public AudioClip buttonClick;
	public AudioClip playerRunSound;
	public AudioClip HorseRunSound;
	//control Player animations
	public bool isRun = false;
	string textTime;
	int minutes = 0;
	int seconds = 0;
	int fraction  = 0; 
	public GUIStyle timerStyle;
	public static float myTimer;
	int aa = 0;

	/// <summary>
	/// Each live rect is swapped by HoverControl between its Normal and larger Hover twin, both
	/// built from the screen size in Start.
	/// </summary>
	public Rect rectPause;
	public Rect rectPauseNormal;
	public Rect rectPauseHover;

	public Rect rectFire;
	public Rect rectFireNormal;
	public Rect rectFireHover;


	public Rect rectSniper;
	public Rect rectSniperNormal;
	public Rect rectSniperHover;

	void Start ()
	{
		PlayerPrefs.SetString("OneTime", "false");
		PlayerPrefs.Save();
		myTimer = 60.0f;
		
		
		
		
		
		up = false;
		
		down = false; 
		
		updownCheck = false;
		
		isRun = true;
		
		
		
		pauseDialog.SetActive(false);
		
		levelFailDialog.SetActive(false);
		
		levelClearDialog.SetActive(false);
		
		// Centres a half-size pointer: on a 1280x720 screen with a 64x64 texture, width / 2 is 32
		// by integer division, x = (1277.44 - 32) / 2 = 622.72 and y = (720 - 32) / 2 = 344, so a
		// 32x32 rect sits just left of centre.
		crossRect = new Rect((Screen.width * 0.998f - targetPointer.width / 2) / 2, (Screen.height - targetPointer.height / 2) / 2, targetPointer.width / 2, targetPointer.height / 2);
		
		// Same pointer lifted by the 0.795 height factor: on 720 pixels y = (572.4 - 32) / 2 =
		// 270.2, about 74 pixels above crossRect.
		crossRectH = new Rect((Screen.width * 0.995f - targetPointer.width / 2) / 2, (Screen.height * 0.795f - targetPointer.height / 2) / 2, targetPointer.width / 2, targetPointer.height / 2);
		
		totalArrows = 10;
		
		// Sizes come from screen height, so the button stays square on any aspect ratio: on 720
		// pixels it is 72 normal and 100.8 hover, the hover rect shifted up and left to grow
		// around the same spot.
		rectPauseNormal = new Rect(Screen.width * 0.885f, Screen.height * 0.035f, Screen.height * 0.1f, Screen.height * 0.1f);
		
		// Scene build index 5 gets its own slightly shifted pause and fire rects; every other
		// scene uses the defaults.
		if (Application.loadedLevel != 5)
			rectPauseHover = new Rect(Screen.width * 0.87f, Screen.height * 0.025f, Screen.height * 0.14f, Screen.height * 0.14f);
		else
		{
			
			rectPauseNormal = new Rect(Screen.width * 0.895f, Screen.height * 0.03f, Screen.height * 0.1f, Screen.height * 0.1f);
			
			rectPauseHover = new Rect(Screen.width * 0.88f, Screen.height * 0.02f, Screen.height * 0.14f, Screen.height * 0.14f);
		}
		
		
		
		// The fire rect is sized from screen width: on 1280x720 it is 179.2 square at (1081.6,
		// 537.84); its hover rect is 230.4 by 217.6, as it uses 0.18 and 0.17.
		rectFireNormal = new Rect(Screen.width * 0.845f, Screen.height * 0.747f, Screen.width * 0.14f, Screen.width * 0.14f);
		
		if (Application.loadedLevel != 5)
			rectFireHover = new Rect(Screen.width * 0.83f, Screen.height * 0.72f, Screen.width * 0.18f, Screen.width * 0.17f);
		else
		{
			rectFireNormal = new Rect(Screen.width * 0.863f, Screen.height * 0.762f, Screen.width * 0.14f, Screen.width * 0.14f);
			
			rectFireHover = new Rect(Screen.width * 0.84f, Screen.height * 0.72f, Screen.width * 0.18f, Screen.width * 0.17f);
		}
		
		rectSniperNormal = new Rect(Screen.width * 0.8f, Screen.height * 0.45f, Screen.height * 0.18f, Screen.height * 0.18f);
		
		rectSniperHover = new Rect(Screen.width * 0.79f, Screen.height * 0.43f, Screen.height * 0.22f, Screen.height * 0.22f);
		
		// These one-shot flags all start true at each level load; nothing in this class sets them
		// false.
		levelComplete = true;
		
		levelFailAds = true;
		
		Once = true;
		
		isGUI = true;
		
		LevelClearAds = true;
		
		isDeathAds = true;
		
		AudioListener.volume = 1.0f;
		
		PlayerPrefs.SetInt("selectlevel", 1);
		PlayerPrefs.Save();
		isPauseAds = true;
		
		levelFailed = false;
		// Time.timeScale is global and keeps its value across scene loads, so a level entered at
		// the paused 0.01 would otherwise crawl.
		Time.timeScale = 1;
		
		coinsTotal = 0;
		
		XpTotal = 0;
		
		
		minutes = 0;
		
		seconds = 0;
		
		fraction = 0;
		
		
		
		// Timer font scales with screen width: 38 points at 1280 pixels, after the cast truncates
		// 38.4.
		timerStyle.fontSize = (int)(Screen.width * 0.03f);
		timerStyle.normal.textColor = Color.white;
		timerStyle.fontStyle = FontStyle.Bold;
		
		playerDeath = false;
		missionComplete = false;
		joystick.enabled = true;
		touchpad.SetActive (true);
		fireButton.SetActive(true);
		onDeath = false;
		isPause = false;

		score = 0;
		
		MAX_HEALTH = 1000;
		isSnipper = true;
		// Invoke counts scaled time, and the wind branch below may drop the scale to 0.01, so
		// colliderSet then runs about 4 real seconds plus the remaining 0.46 seconds after
		// SkipWindInd.
		Invoke("colliderSet" , 0.5F);

		noArrows = false;
		arrowsCheck = false;

		isCrossAim  = false;
		weaponChange();
		
		PowerBar.fillAmount = 0.01f;

		// Both ifs must hold: the indicator shows only on scene indexes 5, 6 and 7 and only while
		// isWindIndicator is still false, with isGUI false until SkipWindInd.
		if (isWindIndicator == false)
			if (Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)
		{
			windIndicator.SetActive(true);
			isGUI = false;
			Invoke("SkipWindInd" , 0.04f);
			// 0.01 is used instead of 0 across this class to mean paused, so time still creeps
			// forward; Invoke waits in scaled time, so the 0.04 second skip comes after 4 real
			// seconds.
			Time.timeScale = 0.01f;

		}


		Screen.sleepTimeout = SleepTimeout.NeverSleep;


	}

	/// <summary>
	/// When FireButton.enableHorse is true, lifts the player capsule centre to y 1.59 and hides the
	/// weapon button; otherwise it changes nothing.
	/// </summary>
	public void colliderSet()
	{

		if (FireButton.enableHorse == true)
		{
			
			Vector3 center = playerCapsule.center;
			center.y = 1.59f;
			playerCapsule.center = center;
			weaponbtn.SetActive (false);
		}
	}

	/// <summary>
	/// Undoes Start's wind indicator branch and sets isWindIndicator so later level loads skip it.
	/// </summary>
	public void SkipWindInd()
	{
		windIndicator.SetActive(false);
		Time.timeScale = 1F;
		isGUI = true;
		isWindIndicator = true;

	}

	public void runAgain()
	{
		isRun = true;
		
		
	}

	public void rcmndWeaponDialogHide()
	{
		rcmndWeaponDialog.SetActive(false);
		Time.timeScale = 1f;
		isGUI = true;
	}

	public void noArrowDialogFunc()
	{
		Time.timeScale = 0.01f;
		noArrowDialog.SetActive(true);
		isGUI = false;
	}

	/// <summary>
	/// Only hides the dialog and sets noArrows; time scale and isGUI stay as noArrowDialogFunc left
	/// them.
	/// </summary>
	public void noArrowTrue()
	{
		noArrowDialog.SetActive(false);
		noArrows = true;
	}
	
	public void rcmntWeponDlg()
	{
		rcmndWeaponDialog.SetActive(true);
		Time.timeScale = 0.01f;
		isGUI = false;

	}

	public void levelCompfunc()
	{
		missionComplete = true;
	}
	
	public void levelfailfunc()
	{
		levelFailed = true;
	}
	
	public void DeathDialogueBox()
	{
		onDeath = true;
	}
	
	private void HoverControl()
	{

		// Input.mousePosition counts y from the bottom and GUI rects from the top, so y is
		// flipped: a pointer at y 700 on a 720-pixel screen becomes 20.
		Vector2 mousePos = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		
		// Tests against the rect now in use, so once a button is in hover its larger rect is what
		// the next call tests; it drops back when the pointer leaves or no touch remains.
		if (rectPause.Contains(mousePos) == true && Input.touchCount > 0)
			rectPause = rectPauseHover;
		else
			rectPause = rectPauseNormal;
		
		
		if (rectFire.Contains(mousePos) == true && Input.touchCount > 0)
			rectFire = rectFireHover;
		else
			rectFire = rectFireNormal;
		
		
		
		if (rectSniper.Contains (mousePos) == true && Input.touchCount > 0)
			rectSniper = rectSniperHover;
		else
			rectSniper = rectSniperNormal;
		
		
	}

	/// <summary>
	/// Opens the store: storeCam replaces playerCam, the top bar hides, time slows to 0.01 and
	/// isGUI goes false.
	/// </summary>
	public void StoreBtnFunc()
	{

		if(PlayerPrefs.GetString("MusicOn") == "True")
			
			audio.PlayOneShot(buttonClick, 0.2f);

		TopBar.SetActive(false);
		
		storeGrafix.SetActive(true);
		
		storeCam.SetActive(true);
		
		playerCam.SetActive(false);

		Time.timeScale = 0.01f;
		
		isGUI = false;

		if (Application.loadedLevel != 2)
		{
			rcmndWeaponDialog.SetActive(false);
			
			noArrowDialog.SetActive(false);
			
		}

		noArrows = true;
		
	}


	/// <summary>
	/// Like StoreBtnFunc but shows weaponGrafix, and leaves isGUI, the dialogs and noArrows
	/// untouched.
	/// </summary>
	public void WeaponBtnFunc()
	{
		if(PlayerPrefs.GetString("MusicOn") == "True")
			
			audio.PlayOneShot(buttonClick, 0.2f);

		TopBar.SetActive(false);
		
		weaponGrafix.SetActive(true);
		
		storeCam.SetActive(true);
		
		playerCam.SetActive(false);

		Time.timeScale = 0.01f;

	   
	}

	/// <summary>
	/// Maps the saved BowPick to one bow: 0 shows bow4, 1 bow2, 2 bow3, 3 bow1. A missing key reads
	/// as 0, so bow4; any other value changes nothing.
	/// </summary>
	public void weaponChange()
	{
		
		
		if(PlayerPrefs.GetInt("BowPick") == 0)
		{
			bow1.SetActive(false);
			
			bow2.SetActive(false);
			
			bow3.SetActive(false);
			
			bow4.SetActive(true);
		}
		
		else if(PlayerPrefs.GetInt("BowPick") == 1)
		{
			bow1.SetActive(false);
			
			bow2.SetActive(true);
			
			bow3.SetActive(false);
			
			bow4.SetActive(false);
		}
		
		else if(PlayerPrefs.GetInt("BowPick") == 2)
		{
			bow1.SetActive(false);
			
			bow2.SetActive(false);
			
			bow3.SetActive(true);
			
			bow4.SetActive(false);
		}
		
		else if(PlayerPrefs.GetInt("BowPick") == 3)
		{
			bow1.SetActive(true);
			
			bow2.SetActive(false);
			
			bow3.SetActive(false);
			
			bow4.SetActive(false);
		}

		
	}



	public void BundlePkgsActive()
	{
		bundlePkgs.SetActive(true);

		Time.timeScale = 0.01f;
		
	}

	public void BundlePkgsBack()
	{
		bundlePkgs.SetActive(false);
		
		Time.timeScale = 1f;

	}
	
	public void Zoom()
	{
		if(PlayerPrefs.GetString("MusicOn") == "True")
			audio.PlayOneShot(buttonClick, 0.2f);

		isSnipper = !isSnipper;
		
	}

	/// <summary>
	/// Pausing mutes all audio through AudioListener.volume and hides the touch controls and
	/// buttons; resume shows them again, the weapon button only when FireButton.enableHorse is
	/// false.
	/// </summary>
	public void pauseButton()
	{
		if(PlayerPrefs.GetString("MusicOn") == "True")
			audio.PlayOneShot(buttonClick, 0.2f);
		
		isPause = true;
		pauseDialog.SetActive(true);
		Time.timeScale = 0.01f;
		AudioListener.volume = 0;
		
		touchpad.SetActive (false);
		fireButton.SetActive(false);
		
		pausebtn.SetActive (false);
		
		storebtn.SetActive (false);
		
		zoombtn.SetActive (false);

		weaponbtn.SetActive(false);
		roundTex.enabled = false;
		joystick.enabled = false;
		
		if ( PlayerPrefs.GetString("adsBlock") != "yes")
		{
			PlayerPrefs.SetString("HZShow" , "true");
			PlayerPrefs.Save();
		}

		TopBar.SetActive(false);
	}
	
	/// <summary>
	/// Only build indexes 3 through 9 load a next scene (3 loads 4, up to 9 loads 10) and grant
	/// 1000 coins; from any other index nothing loads, yet the dialogs still hide and the saves
	/// below still run.
	/// </summary>
	public void next()
	{
		
		if(PlayerPrefs.GetString("MusicOn") == "True")
			audio.PlayOneShot(buttonClick, 0.2f);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		missionComplete = false;
		FireButton.centerHit = false;
		pauseDialog.SetActive(false);
		levelFailDialog.SetActive(false);
		levelClearDialog.SetActive(false);
		
		TopBar.SetActive(true);
		loadingImg.SetActive (true);		
		
		if (Application.loadedLevel == 3)
		{	
			Loading = Application.LoadLevelAsync(4);
			
			StatsControl.noOfCoins += 1000;
			
		}
		
		else if (Application.loadedLevel == 4)
		{
			Loading = Application.LoadLevelAsync(5);
			
			StatsControl.noOfCoins += 1000;
		}
		
		else if (Application.loadedLevel == 5)
		{
			Loading = Application.LoadLevelAsync(6);
			
			StatsControl.noOfCoins += 1000;
		}
		
		else if (Application.loadedLevel == 6)
		{
			Loading = Application.LoadLevelAsync(7);
			
			StatsControl.noOfCoins += 1000;
		}
		
		else if (Application.loadedLevel == 7)
		{
			Loading = Application.LoadLevelAsync(8);
			
			StatsControl.noOfCoins += 1000;
		}
		
		else if (Application.loadedLevel == 8)
		{
			Loading = Application.LoadLevelAsync(9);
			
			StatsControl.noOfCoins += 1000;
		}
		
		else if (Application.loadedLevel == 9)
		{
			Loading = Application.LoadLevelAsync(10);
			
			StatsControl.noOfCoins += 1000;
		}
		
		// Tops arrows up to at least 24: a stored 10 becomes 24 and is saved, a stored 30 is kept,
		// and a missing key reads as 0, so it also becomes 24.
		if (PlayerPrefs.GetInt("noOfArrowss") < 24)
		{
			StatsControl.noOfArrows = 24;
			PlayerPrefs.SetInt("noOfArrowss" , StatsControl.noOfArrows);
			PlayerPrefs.Save();
		}
		
		else
			StatsControl.noOfArrows = PlayerPrefs.GetInt("noOfArrowss");
		
		PlayerPrefs.SetInt("totalCoins" , StatsControl.noOfCoins);
		PlayerPrefs.Save();
		
		if (PlayerPrefs.GetString("adsBlock") != "yes")
		{
			PlayerPrefs.SetString("hideads" , "true");
			
			PlayerPrefs.Save();
		}
	}
	
	
	// menu used to reload level
	public void restart()
	{
		
		if(PlayerPrefs.GetString("MusicOn") == "True")
			audio.PlayOneShot(buttonClick, 0.2f);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		levelFailed = false;
		missionComplete = false;
		pauseDialog.SetActive(false);
		levelFailDialog.SetActive(false);
		levelClearDialog.SetActive(false);
		TopBar.SetActive(true);
		// Application.LoadLevel returns to this method, so the arrow top-up, FireButton.control
		// and hideads writes below still run.
		Application.LoadLevel(Application.loadedLevel);
		
		if (PlayerPrefs.GetInt("noOfArrowss") < 24)
		{
			StatsControl.noOfArrows = 24;
			PlayerPrefs.SetInt("noOfArrowss" , StatsControl.noOfArrows);
			PlayerPrefs.Save();
		}
		
		else
			StatsControl.noOfArrows = PlayerPrefs.GetInt("noOfArrowss");
		
		FireButton.control = true;
		
		if (PlayerPrefs.GetString("adsBlock") != "yes")
		{
			PlayerPrefs.SetString("hideads" , "true");
			
			PlayerPrefs.Save();
		}
	}
	
	
	public void menu()
	{
		if(PlayerPrefs.GetString("MusicOn") == "True")
			audio.PlayOneShot(buttonClick, 0.2f);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.LoadLevel(1);
		LiveMenu.isLevelSelect = true;
		levelFailed = false;
		missionComplete = false;
		pauseDialog.SetActive(false);
		levelFailDialog.SetActive(false);
		levelClearDialog.SetActive(false);
		TopBar.SetActive(true);
		FireButton.control = true;
		levelComplete = true;
		
		if (PlayerPrefs.GetString("adsBlock") != "yes")
		{
			PlayerPrefs.SetString("hideads" , "true");
			
			PlayerPrefs.Save();
		}
	}
	
	
	
	public void resume()
	{
		if(PlayerPrefs.GetString("MusicOn") == "True")
			audio.PlayOneShot(buttonClick, 0.2f);
		AudioListener.volume = 1;
		touchpad.SetActive (true);
		fireButton.SetActive(true);
		
		Time.timeScale = 1;
		isGUI = true;
		isPause = false;
		pauseDialog.SetActive(false);
		
		pausebtn.SetActive (true);
		
		storebtn.SetActive (true);
		
		zoombtn.SetActive (true);
		
		// The weapon button stays hidden while FireButton.enableHorse is true, matching
		// colliderSet.
		if(!FireButton.enableHorse)
			weaponbtn.SetActive(true);
		
		roundTex.enabled = true;	
		joystick.enabled = true;
		TopBar.SetActive(true);

		if (PlayerPrefs.GetString("adsBlock") != "yes")
		{
			PlayerPrefs.SetString("hideads" , "true");
			
			PlayerPrefs.Save();
		}
		
	}
	
public void okbuttonfunc()
	{
		missionComplete = true;
	}
	
	
	public void Main ()
	{
	}
}
