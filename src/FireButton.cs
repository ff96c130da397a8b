/*
 * Drives the archer's bow and sword attacks from keyboard or touch input. Each frame, Update snaps
 * the camera for the active bow, updates the aiming raycast, and calls AttackWithBowNoHorse while
 * ShootAnim is set. That method crossfades the shoot clip ("shoot" on foot, "IdleHorseBowShoot"
 * when mounted) and carries the current arrow from the quiver to the right hand. Past 70% of the
 * clip it calls PausePlay, which holds the clip at speed 0 until a fire release sets general; then
 * it resumes the clip and deducts one arrow from StatsControl. OnGUI turns input into the
 * ShootAnim, general and invers flags, and Invoke callbacks such as generalfalse and
 * FireAllowedTrue clear them after fixed delays. Start must run first because it records each
 * arrow's quiver pose, which the attack code reads back.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class FireButton : MonoBehaviour {
	/// <summary>
	/// ArrowChange picks the material for the second arrow from weaponCountArrow. A count of 5 uses
	/// index 0 and counts 1 to 4 use indexes 1 to 4, so these counts need five entries here.
	/// </summary>
	public Material[] arrowsNew;
	/// <summary>
	/// Read here only by ArrowChange; any value outside 1 to 5 leaves the arrow's material
	/// unchanged.
	/// </summary>
	[System.NonSerialized]
	public static int weaponCountArrow;
	[System.NonSerialized]
	public static float MAX_HEALTH=1000;
	[System.NonSerialized]
	public static bool isStringSound;
	/// <summary>
	/// Cleared when the sword sound plays; AgainSwordSound sets it true again one second later
	/// through Invoke, so strikes within that second stay silent.
	/// </summary>
	public bool isSwordSound;
	[System.NonSerialized]
	public static bool Stagbool=false;
	[System.NonSerialized]
	public static bool stagExcited=false;
	[System.NonSerialized]
	public static bool centerHit=false;
	[System.NonSerialized]
	public static int staghealth1;
	[System.NonSerialized]
	public static bool controller1=false;
	/// <summary>
	/// Set alongside every speed change of the shoot clip in this class: 1 when playing, 0 when
	/// held at full draw, -1 when reversed.
	/// </summary>
	[System.NonSerialized]
	public static int SS4Cam;
	/// <summary>
	/// Set to 1 by Start and to -1 when the Y key is held.
	/// </summary>
	[System.NonSerialized]
	public static int statespeed;
	/// <summary>
	/// One-shot request handled by the next Update, which restores speed 1 on the shoot clip if its
	/// normalized time is exactly 0, then clears the flag. Start and the Y-key reverse path set it.
	/// </summary>
	[System.NonSerialized]
	public static bool control;
	[System.NonSerialized]
	public static bool setHealthbar;
	public GameObject bow1;
	public GameObject bow2;
	public GameObject bow3;
	public GameObject bow4;
	[System.NonSerialized]
	static GameObject CGO;
	[System.NonSerialized]
	static GameObject PGO;
	GameObject ac;
	public projectile projectileScript;
	public GameObject bloodEffectStag;
	public GameController G_Control;
	[System.NonSerialized]
	public static Transform transformArrow;
	[System.NonSerialized]
	public static Transform transformBlood;
	[System.NonSerialized]
	public static Transform bloodeffect;
	int touchCount;
	[System.NonSerialized]
	public static bool isVelocity;
	[System.NonSerialized]
	public static Vector3 velocity1;
	[System.NonSerialized]
	public static bool isInvoke;
	[System.NonSerialized]
	public static bool isSpeedOne;
	[System.NonSerialized]
	public static int DragonHealth;
	[System.NonSerialized]
	public static int Playerhealth;
	GameController gameController;
	Touch touch;
	public Transform parentTransform;
	public Texture2D FireTexture;
	public Texture2D JumpTexture;
	public Texture2D WeaponChangeTexture;
	public Texture2D FireNot;
	float SW=0;
	float SH=0;
	public bool touchCheck;
	Rect rectFire;
	Rect rectHBreath;
	public AnimationClip shootFrontPlayerAnim;
	public AnimationClip attackPlayerWithoutWeaponAnim1;
	public AnimationClip attackPlayerWithoutWeaponAnim2;
	public AnimationClip attackPlayerWithSwordAnim1;
	public AnimationClip attackPlayerWithSwordAnim2;
	public AnimationClip attackPlayerWithBowAnim;
	public AnimationClip HorseAttackWithBowAnim;
	public AnimationClip PlayerAttackWithBowAnim;
	public Animation animcheck;
	public AnimationClip tempStandingAnim;
	public AnimationClip tempStandingAnim1;
	public AnimationClip tempStandingAnim2;
	public AnimationClip tempHorseAttackAnim;
	public GameObject ArrowInstantiate;
	public GameObject Arroww;
	public GameObject Actioncam;
	public GameObject prefebBlood;
	public GameObject prefebSmoke;
	public GameObject prefebDirt;
	public AudioClip stringSound;
	public AudioClip FireSound;
	public AudioClip arrowRelease;
	public AudioClip DeerSound;
	public AudioClip ArcherDeathSound;
	public AudioClip skeletonDeathSound;
	public AudioClip oxDeathSound;
	public AudioClip DeerDeathSound;
	public AudioClip[] objectSound;
	public AudioClip SwordSound;
	public AudioClip HorseSound;
	public AudioClip DogSound;
	public AudioClip DragonSound;
	public AudioClip rabbitDeath;
	public AudioClip boardeathsound;
	public AudioClip wolfdeathsound;
	public AudioClip Elephantdeathsound;
	public AudioClip beardeathsound;
	public AudioClip liondeathsound;
	public AudioClip wolfdeath;
	public float native_width = 1280;
	public float native_height = 800;
	public GameObject muzzelFlash;
	/// <summary>
	/// hit1 is refilled by the Update raycast along the aiming ray; flyDeactive and getHitSetting
	/// read its collider.
	/// </summary>
	[System.NonSerialized]
	public static RaycastHit hit;
	[System.NonSerialized]
	public static RaycastHit hit1;
	[System.NonSerialized]
	public static RaycastHit hit2;
	/// <summary>
	/// True only while the shoot clip is held at speed 0 by PausePlayAnimation, and cleared on
	/// resume or reverse. The touch fire rectangle responds only while it is true.
	/// </summary>
	[System.NonSerialized]
	public static bool isZero;
	public Animation idle_Anim;
	public Animation playerA;
	public GameObject horseOfPlayer;
	[System.NonSerialized]
	public static bool isHitOne=false;
	/// <summary>
	/// A fire release sets this while the draw is held, which tells PausePlay to resume instead of
	/// pause. generalfalse clears it one second after the resume.
	/// </summary>
	[System.NonSerialized]
	public static bool general=false;
	/// <summary>
	/// Allows one fire release per draw: it is cleared when a release is handled and set again by
	/// PausePlayAnimation and generalfalse.
	/// </summary>
	[System.NonSerialized]
	public static bool invers;
	public bool isgeneral=false;
	[System.NonSerialized]
	public static bool swordSelected;
	[System.NonSerialized]
	public static bool enableHorse;
	[System.NonSerialized]
	public static bool getOn=false;
	[System.NonSerialized]
	public static bool getOff=true;
	[System.NonSerialized]
	public static bool playIdleNow;
	public int integ;
	public int forRandomAttack=1;
	public int forWeapon=1;
	[System.NonSerialized]
	public static bool isOne=true;
	[System.NonSerialized]
	public static bool isShooting=true;
	[System.NonSerialized]
	public static bool fireSelected=false;
	public bool startFireSound;
	public int enemyPower=10;
	public Transform archer;
	public Transform sword;
	public Transform bow;
	public Transform quiver;
	public GameObject[] arrows;
	public UnityScript.Lang.Array Firedarrows;
	public int n = 0;
	public Transform horse;
	public Transform rightHand;
	/// <summary>
	/// Index into arrows. The same number is also used as the child index whose renderer is shown,
	/// so arrow i needs a child at index i. Only 0 and 1 are set here.
	/// </summary>
	[System.NonSerialized]
	public static int currentArrow;
	/// <summary>
	/// Each arrow's local pose under the quiver, captured in Start and indexed in step with arrows.
	/// The attack and lastArrow use it to put arrows back.
	/// </summary>
	Vector3[] arrowsQuiverPosition;
	Vector3[] arrowsQuiverRotation;
	public Vector3 tempArrowPos;
	public Vector3 tempArrowRot;
	bool arrowGrabbed;
	bool arrowGrabbed_Horse;
	[System.NonSerialized]
	public static bool jump=false;
	public stickTo stickToScript;
	Rect rectJump;
	bool istexJump=true;
	Rect rectWeapon;
	bool istexWeaponChange=true;
	/// <summary>
	/// On touch platforms, false means fire was pressed. OnGUI then marks the click and starts the
	/// cooldown, and FireAllowedTrue sets it back to true.
	/// </summary>
	[System.NonSerialized]
	public static bool istexFire=true;
	[System.NonSerialized]
	public static bool fireTexChange=true;
	public bool weaponChangeAllowed=true;
	public bool fireAllowed=true;
	[System.NonSerialized]
	public static bool fireClicked=false;
	public ZoomCamera zoomScript;
	public projectile script;
	public GameObject MainCamera;
	public GameObject touchpad;
	public GameObject joystick;
	public bool isEnemyCameraActive;
	public GameObject arrowPrefab;
	public Ray ray1; 
	public Ray ray2;
	public Vector3 p1;
	public Vector3 p2;
	public Vector3 player1;
	Vector3 cameraHorsePosition;
	Quaternion cameraHorseRotation;
	Vector3 cameraArcherPosition;
	Vector3 cameraArcherPositionold;
	Quaternion cameraArcherRotation;
	Vector3 zoomedArcherPosition1;
	Vector3 zoomedArcherPosition2;
	Vector3 zoomedArcherPosition3;
	Vector3 zoomedArcherPosition4;
	Quaternion zoomedArcherRotation;
	Vector3 zoomedHorsePosition;
	[System.NonSerialized]
	public static bool ShootAnim=false;
	/// <summary>
	/// Alternates on each PausePlay call past 70% of the clip, so the pause and the resume each
	/// happen once per draw. true leads to a pause and sets it false; false plus general leads to a
	/// resume and sets it true.
	/// </summary>
	[System.NonSerialized]
	public static bool check=true;
	[System.NonSerialized]
	public static bool noWeaponSelected=true;
	[System.NonSerialized]
	public static bool bowSelected=true;
	/// <summary>
	/// Records the screen size at construction and sets the reference resolution that OnGUI divides
	/// the screen size by.
	/// </summary>
	public FireButton(){
		SW = Screen.width; 
		SH = Screen.height;
		native_width=1280;
		native_height=800;
	}
	// Use this for initialization
	public virtual void  Start (){
		
		cameraArcherPosition = new Vector3(0.678f,.74f,-2.074f); //initial camera position for archer 
		zoomedArcherPosition1 = new Vector3(0.283f,0.586f,0.141f); // zoomed-in camera position for first archer bow 
		zoomedArcherPosition2 = new Vector3(0.242f,0.606f,0.141f); // zoomed-in camera position for second archer bow
		zoomedArcherPosition3  	= new Vector3(0.285f,0.588f,0.141f);  // zoomed-in camera position for third archer bow
		zoomedArcherPosition4 = new Vector3(0.283f,0.586f,0.141f); // zoomed-in camera position for fourth archer bow
		
		
		cameraHorsePosition = new Vector3(0.5969477f,1.501606f,-3.725499f);// initial camera position for archer when horse is there.
		zoomedHorsePosition = new Vector3(0.4280913f,1.547763f,-0.7469332f); // zoomed-in camera position for archer on horse.
		gameController = new GameController ();
		// These statics live for the whole application, so Start resets them on every scene load:
		// dragon 5, stag 3, player 12.
		DragonHealth=5;
        isStringSound = true;
		isSwordSound = true;
		isVelocity=true;
		isSpeedOne=true;
		n=0;
		isInvoke=true;
		stagExcited=false;
		Stagbool=false;
		setHealthbar=true;
		isHitOne=false;
		staghealth1=3;
		Playerhealth=12;
		controller1=false;
		// ShootAnim is cleared two lines below, but this Invoke sets it true 0.2 s later. The
		// first bow draw therefore starts on its own shortly after the scene begins.
		Invoke("ShootAnimTrue",0.2f);
		control=true;
		ShootAnim=false;
		check=true;
		statespeed=1;
		currentArrow=0;
		fireTexChange=true;
		fireClicked=false;
		forWeapon=3;
		general=false;
		invers=true;
		jump=false;
		playIdleNow=true;
		startFireSound=true;
		// Touch rectangles are screen-size fractions, and their heights use Screen.width so they
		// keep their shape. Touch positions count from the bottom-left, so the y fractions are
		// measured from the bottom. At 1280×800, rectFire is x 1062.4, y 8, 179.2 wide and 153.6
		// high.
		rectHBreath = new Rect(Screen.width* 0.05f, Screen.height* 0.05f, Screen.width * 0.1f, Screen.width * 0.1f);
		rectFire = new Rect(Screen.width * 0.83f, Screen.height * 0.01f, Screen.width * 0.14f, Screen.width * 0.12f);
		rectJump = new Rect(Screen.width * 0.85f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.width * 0.1f);
		rectWeapon = new Rect(Screen.width * 0.8f, Screen.height * 0.65f, Screen.width * 0.1f, Screen.width * 0.1f);
		// pixelInset is a struct property, so each field is copied out, changed, and assigned
		// back. At 1280×800 the result is x 1024, y 80, width 128, height 128.
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = Screen.width * 0.8f;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.y = Screen.height * 0.1f;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.width = Screen.width * 0.1f;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.height = Screen.width * 0.1f;
		guiTexture.pixelInset = pixelInset;
		
		// In legacy Animation blending, higher layers take their weight before lower ones, so
		// these clips override clips left on lower layers.
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithBowAnim.name].layer=31;
		GameObject.Find("ArcherPlayer").animation[PlayerAttackWithBowAnim.name].layer=59;
		GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].layer=80;
		GameObject.Find("ArcherPlayer").animation[tempHorseAttackAnim.name].layer=81;
		
		 //save initial local position and orientation of every arrow, so we can get them back when we pickup an arrow from quiver
		arrowsQuiverPosition = new Vector3[arrows.Length];
		arrowsQuiverRotation = new Vector3[arrows.Length];
		for (int i = 0; i < arrows.Length; i++) {
			arrowsQuiverPosition[i] = arrows[i].transform.localPosition;
			arrowsQuiverRotation[i] = arrows[i].transform.localRotation.eulerAngles;			
		}
		
		//get stickTo.js script to turn of/off bow string
		stickToScript = bow.parent.Find("bowStringHand").GetComponent<stickTo>();

		// The bow is the starting weapon; the sword and unarmed branches elsewhere run only after
		// other code changes these flags.
		noWeaponSelected = false; 
		swordSelected = false;
		bowSelected = true;
		centerHit = false;

		// GetInt returns 0 for a missing key, so a fresh save takes ArrowChangeNew. Any stored
		// value other than 0 or 1 leaves the arrow visibility as authored.
		if(PlayerPrefs.GetInt("currentArr") == 1)
			ArrowChange();
		else if(PlayerPrefs.GetInt("currentArr") == 0)
			ArrowChangeNew();
		// Allows the first press in the fire rectangle to set GameController.up; a touch that ends
		// sets it again.
		touchCheck=true;
	}
	/// <summary>
	/// Target of the delayed Invoke in Start, which starts the first draw.
	/// </summary>
	public virtual void  ShootAnimTrue (){
		ShootAnim = true;
	}
	/// <summary>
	/// Per frame, in this order: checkHit, camera snap while shooting, the one-shot speed reset
	/// requested by control, the Y-key reverse, the aiming raycast, and finally the attack while
	/// ShootAnim is set.
	/// </summary>
	public virtual void  Update (){
		checkHit();
		if(GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot"))
		{
			// The first active bow in the order bow1 to bow4 wins. bow1 uses position 4 and bow4
			// uses position 1, while bows 2 and 3 use their own numbers.
			if(bow1.activeSelf)
				MainCamera.transform.localPosition = zoomedArcherPosition4;
			else if(bow2.activeSelf)
				MainCamera.transform.localPosition = zoomedArcherPosition2;
			else if(bow3.activeSelf)
				MainCamera.transform.localPosition = zoomedArcherPosition3;
			else if(bow4.activeSelf)
				MainCamera.transform.localPosition = zoomedArcherPosition1;
		}
		
		if(control)
		{
			if(!enableHorse)
			{
				// Normalized time 0 means the clip is at its start. Clearing ShootAnim here means
				// the end of this Update will not call the attack.
				if(GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime == 0)
				{
					ShootAnim=false;
					// Enumerating an Animation yields its AnimationStates. Only the state named
					// "shoot" has its speed set back to 1, which undoes a hold at 0 or a reverse
					// at -1.
					IEnumerator anim = animcheck.GetEnumerator();
					while(anim.MoveNext())
					{
						AnimationState animationtoPlay = (AnimationState) anim.Current;
						if(animationtoPlay.name != "shoot")
							continue;
						
						animationtoPlay.speed=1;
						SS4Cam=1;
					}
				}
			}
			else if(enableHorse && GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime == 0)
			{
				IEnumerator anim = animcheck.GetEnumerator();
				while(anim.MoveNext())
				{
					AnimationState animationtoPlay = (AnimationState) anim.Current;
					if(animationtoPlay.name != "IdleHorseBowShoot")
						continue;
					
					animationtoPlay.speed=1;
					SS4Cam=1;
				}
			}
			// Cleared whether or not a reset happened, so the check runs only in the frame after
			// something requests it.
			control=false;
		}
		
		// Holding Y requests a reverse, which the next block carries out in the same frame.
		if(Input.GetKey(KeyCode.Y))
		{
			statespeed=-1;
			controller1=true;
		}
		// ReverseAnimation plays the clip backward. Setting control and check here lets the next
		// Update restore speed 1, and the next pass past 70% pause again.
		if(controller1)
		{
			check=true;
			control=true;
			ReverseAnimation(animcheck);
			controller1=false;
		}
		
		if(bowSelected)
		{
			// If RayPoint cannot be found, player1 keeps its previous value.
			if(GameObject.Find("RayPoint") != null)
				player1 = GameObject.Find("RayPoint").transform.position;
			if(!enableHorse)
				ray1 = Camera.main.ViewportPointToRay(new Vector3(0.497f+PlayerPrefs.GetFloat("Wind"),0.5f,0));
			else
				ray1 = Camera.main.ViewportPointToRay(new Vector3(0.4975f,0.605f,0));
			// These debug lines read hit1 before the Raycast below refreshes it, so they draw the
			// previous frame's hit.
			Vector3 incoming = hit1.point - player1;
			Vector3 reflected = Vector3.Reflect(incoming, hit1.normal);
			Debug.DrawLine(player1, hit1.point, Color.green);
			Debug.DrawRay(hit1.point, reflected, Color.red);
			Physics.Raycast(ray1, out hit1);
		}
		
		// ShootAnim can also be set by the delayed Invoke from Start, by the T key, and in OnGUI's
		// editor branch.
		if(ShootAnim)
			AttackWithBowNoHorse();
	}
	/// <summary>
	/// Builds the aiming ray for the current mount state and sets fireClicked every frame. OnGUI
	/// runs after Update and its touch branch can clear fireClicked again in the same frame.
	/// </summary>
	public virtual void checkHit (){
		Ray ray;
		if(!enableHorse){
			ray = Camera.main.ViewportPointToRay(new Vector3(0.497f+PlayerPrefs.GetFloat("Wind"),0.5f,0));
		}		
		else{
			ray = Camera.main.ViewportPointToRay(new Vector3(0.4975f,0.605f,0));
		}		
		
		fireClicked = true;
	}
	
	
	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event, so the key and touch
	/// handling here can repeat within a single frame.
	/// </summary>
	public virtual void  OnGUI (){
		GUI.depth=1;
		
		// Holding T strikes with the sword, or toggles the bow draw once per cycle.
		if(Input.GetKey(KeyCode.T))
		{
			if(swordSelected)
			{
				
				// A new strike is not started while the death or hit reaction clip plays.
				if(!GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("hit1"))
					GameObject.Find("ArcherPlayer").animation.CrossFade("swordStrike2",0.2f,PlayMode.StopAll);
				
				// The sound waits until the strike is 40% through; AgainSwordSound allows the next
				// one after a second.
				if(isSwordSound && GameObject.Find("ArcherPlayer").animation["swordStrike2"].normalizedTime > 0.4f)//isSwordSound check exists bcoz of sound overlap resolving
				{
					AudioSource.PlayClipAtPoint(SwordSound,transform.position,20.0f);	
					
					Invoke("AgainSwordSound",1.0f);
					
					isSwordSound=false;
				}
				
			}
			// invers makes this fire once per cycle. T with no draw running starts one; T during a
			// draw sets general, so the next PausePlay resumes and releases the shot. invers stays
			// false until PausePlayAnimation or generalfalse sets it.
			if(bowSelected && invers)
			{
				fireTexChange=!fireTexChange;
				if(!ShootAnim){
					ShootAnim = true;
				}
				else{
					general = true;
				} 
				invers=false;
			}
			
 			
		}
		
		// The editor reads the keyboard; every other platform reads touches.
		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			if(Input.GetKey(KeyCode.LeftControl) || ShootAnim)  // when left control key is pressed or shooting is on...
			{	
				if(bowSelected)
					AttackWithBowNoHorse();
				else
				{
					// Integer Random.Range excludes the upper bound, so this yields 0 or 1.
					forRandomAttack = Random.Range(0,2);
					stickToScript.disabled=false;
					
					fireClicked=false;
				}
				
				if(bowSelected)
					AttackWithBowNoHorse();
				
				
			}
			
			// If the arrow is still in the hand while the shoot clip is in its first 15%, as after
			// a restart or a reverse, it is put back in the quiver at the last stored pose and
			// hidden.
			if(!enableHorse)
			{
				if(arrows[currentArrow].transform.parent.name == "Bip01_R_Hand" && GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime < 0.15)
				{
					arrows[currentArrow].transform.parent = quiver; 
					arrows[currentArrow].transform.localPosition = tempArrowPos; 
					arrows[currentArrow].transform.localEulerAngles = tempArrowRot;
					arrows[currentArrow].transform.localScale = new Vector3 (1.4f, 1.5f, 1.0f);
					arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
				}
			}
			else if(enableHorse && arrows[currentArrow].transform.parent.name == "Bip01_R_Hand" && GameObject.Find("ArcherPlayer").animation.IsPlaying("IdleHorseBowShoot") && GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime < 0.15)
			{
				arrows[currentArrow].transform.parent = quiver; 
				arrows[currentArrow].transform.localPosition = tempArrowPos; 
				arrows[currentArrow].transform.localEulerAngles = tempArrowRot;
				arrows[currentArrow].transform.localScale = new Vector3 (1.4f, 1.5f, 1.0f);
				arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
			}
			
		
		}
		else
		{
			// Each touch is tested against the breath rectangle and the fire rectangle on its own,
			// so two fingers can use both at once.
			for ( int i = 0; i < Input.touchCount; ++i ) 
			{
				// Pressing the breath rectangle sets tiltSpeed to 1, and lifting the finger there
				// restores 4.
				if ( rectHBreath.Contains(Input.GetTouch(i).position) && Input.touchCount > 0 ) 
				{
					if(Input.GetTouch(i).phase==TouchPhase.Began)
					{
						PlayerRelativeControl.tiltSpeed=1;
					}
					if(Input.GetTouch(i).phase==TouchPhase.Ended)
					{
						PlayerRelativeControl.tiltSpeed=4;
					}
					
				}
				// Fire presses count only while isZero is set, meaning the draw is held.
				if(rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0 && isZero)
				{
					// The touch sword strike starts only from the swordStance clip, and not during
					// the death or hit clips.
					if(GameObject.Find("ArcherPlayer").animation.IsPlaying("swordStance") && swordSelected && !GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("hit1"))
					{
						GameObject.Find("ArcherPlayer").animation.CrossFade("swordStrike2",0.2f,PlayMode.StopAll);
						if(isSwordSound && GameObject.Find("ArcherPlayer").animation["swordStrike2"].normalizedTime > 0.4f)//isSwordSound check exists bcoz of sound overlap resolving
						{
							AudioSource.PlayClipAtPoint(SwordSound,transform.position,20.0f);	
							
							Invoke("AgainSwordSound",1.0f);
							
							isSwordSound=false;
						}
					}
					// While the finger is down, only the first contact sets GameController.up and
					// updownCheck; touchCheck blocks repeats until the touch ends.
					if ( Input.GetTouch(i).phase == TouchPhase.Began || Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary) {

						if(touchCheck){
							GameController.up=true;
							GameController.updownCheck=true;
							touchCheck=false;
						}
						
					}
					// Release clears up and down and sets touchCheck again. With ShootAnim already
					// true and invers set, it sets general so the next PausePlay resumes the held
					// draw.
					if ( Input.GetTouch(i).phase == TouchPhase.Ended ) {
						GameController.up=false;
						GameController.down=false;
						
						touchCheck=true;
						if(ShootAnim && invers)
						{
							fireTexChange=!fireTexChange;
							if(!ShootAnim){
								ShootAnim = true;
							}
							else{
								general = true;
							}
							invers=false;
						}
					}
				}
			}
				
			// fireAllowed acts as a cooldown: FireAllowedTrue re-enables it after 2.4 s with the
			// bow or 0.7 s otherwise, and also sets istexFire back to true.
			if(!istexFire)
			{
				fireClicked=true;
				fireSelected=true;
				if(fireAllowed)	// you won't be able to press fire button continuous manner, just to avoide sound illusion
				{
					fireAllowed=false;
					if(bowSelected)
						Invoke("FireAllowedTrue",2.4f);
					else
						Invoke("FireAllowedTrue",0.7f);
					
				}
			}
			else
			{
				// With no fire press, these flags are reset on every GUI call, and an arrow left
				// in the hand at the clip start is returned to the quiver.
				forRandomAttack = Random.Range(0,2);
				fireSelected=false;
				fireClicked=false;
				isShooting=false;
				
				if(!enableHorse)
				{
					if(arrows[currentArrow].transform.parent.name == "Bip01_R_Hand" && GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime < 0.15)
					{
						arrows[currentArrow].transform.parent = quiver; 
						arrows[currentArrow].transform.localPosition = tempArrowPos; 
						arrows[currentArrow].transform.localEulerAngles = tempArrowRot;
						arrows[currentArrow].transform.localScale = new Vector3 (1f, 1f, 1f);
						arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
					}
				}
				else if(enableHorse && arrows[currentArrow].transform.parent.name == "Bip01_R_Hand" && GameObject.Find("ArcherPlayer").animation.IsPlaying("IdleHorseBowShoot") && GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime < 0.15)
				{
					arrows[currentArrow].transform.parent = quiver; 
					arrows[currentArrow].transform.localPosition = tempArrowPos; 
					arrows[currentArrow].transform.localEulerAngles = tempArrowRot;
					arrows[currentArrow].transform.localScale = new Vector3 (1f, 1f, 1f);
					arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
				}
			}
		}
		
		// GUI coordinates laid out for native_width × native_height are stretched to the screen.
		// At 1920×1080, rx = 1.5 and ry = 1.35. The touch rectangles are already in screen pixels
		// and are not scaled.
		float rx = Screen.width / native_width;	
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(rx,ry, 1));
	}
	
	/// <summary>
	/// Selects arrow 0, saves the choice, shows child 0 of arrow 0 and hides child 1 of arrow 1.
	/// The arrows array therefore needs at least two entries.
	/// </summary>
	public virtual void ArrowChangeNew()
	{
		currentArrow = 0;
		PlayerPrefs.SetInt("currentArr",0);
		PlayerPrefs.Save();
		arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = true;
		arrows[1].transform.GetChild(1).renderer.enabled = false;
	}
	
	
	
	
	/// <summary>
	/// Selects arrow 1, saves the choice, swaps visibility with arrow 0, then restyles the shown
	/// child from arrowsNew according to weaponCountArrow.
	/// </summary>
	public virtual void ArrowChange()
	{
		currentArrow = 1;
		PlayerPrefs.SetInt("currentArr",1);
		PlayerPrefs.Save();
		arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = true;
		arrows[0].transform.GetChild(0).renderer.enabled = false;
		
		// Count 5 maps to material 0 and counts 1 to 4 map to the same index, so the first
		// material belongs to the fifth weapon count.
		if(weaponCountArrow == 5){
			arrows[currentArrow].transform.GetChild(currentArrow).renderer.material = arrowsNew[0];
			
		}
		else if(weaponCountArrow == 1){
			arrows[currentArrow].transform.GetChild(currentArrow).renderer.material = arrowsNew[1];
			
		}
		else if(weaponCountArrow == 2){
			arrows[currentArrow].transform.GetChild(currentArrow).renderer.material = arrowsNew[2];
			
		}
		else if(weaponCountArrow == 3){
			arrows[currentArrow].transform.GetChild(currentArrow).renderer.material = arrowsNew[3];
			
		}
		else if(weaponCountArrow == 4){
			arrows[currentArrow].transform.GetChild(currentArrow).renderer.material = arrowsNew[4];
			
		}
	}
	/// <summary>
	/// Delayed target that re-enables the sword sound.
	/// </summary>
	public virtual void  AgainSwordSound (){
		isSwordSound=true;
	}
	
	public virtual void  WeaponChangeAllowedTrue (){
		
		weaponChangeAllowed=true;
		
	}
	
	
	/// <summary>
	/// Ends the fire cooldown and resets the fire button state.
	/// </summary>
	public virtual void  FireAllowedTrue (){
		fireAllowed=true;
		istexFire=true;
	}
	
	/// <summary>
	/// Runs at most once per hit because isHitOne is cleared. It acts on whatever collider the last
	/// aiming raycast stored in hit1.
	/// </summary>
	public virtual void  getHitSetting (){
		
		// The hit collider must carry both enemy components, or GetComponent returns null.
		if(isHitOne)
		{
			hit1.collider.gameObject.GetComponent<PatrolBehaviornewlivemenu>().enabled = true;	//turn on PatrolBehaviornewlivemenu script
			hit1.collider.gameObject.GetComponent<EnemyNormal10>().enabled = true;
			
			hit1.collider.gameObject.animation.CrossFade("runWeapon",0.2f,PlayMode.StopAll);
			
			isHitOne=false;
		}
	}
	
	/// <summary>
	/// Turns the main camera and GUI back on and marks the stag as excited.
	/// </summary>
	public virtual void  maincamera (){
		GameController.isGUI=true;
		MainCamera.SetActive(true);
		stagExcited=true;
	}
	
	public virtual void  StartSoundAgain (){
		startFireSound=true;
	}
	
	public virtual void  jumpFalse (){
		jump=false;
	}
	
	public virtual void  getOnFalse (){
		getOn=false;
	}
	
	public virtual void  getOffFalse (){
		getOff=false;
	}
	
	/// <summary>
	/// Besides allowing the idle clip, this moves ArcherPlayer back to its parent's origin with
	/// zero local rotation.
	/// </summary>
	public virtual void  playIdleNowTrue (){
		playIdleNow=true;
		
		GameObject.Find("ArcherPlayer").transform.localPosition = new Vector3(0f,0f,0f);
		GameObject.Find("ArcherPlayer").transform.localEulerAngles = new Vector3(0f,0f,0f);
	}
	
	/// <summary>
	/// Turns the zoom camera script back on.
	/// </summary>
	public virtual void  ZoomCameraTrue (){
		zoomScript.enabled = true;
		
	}
	
	//Conventional bow attack
	public virtual void  AttackWithBowNoHorse (){
		
		
		
		// The first attack after isSpeedOne is set resets general and check, and forces the clip
		// to speed 1. This stops a previous hold or reverse from leaking into the new draw.
		if(isSpeedOne)
		{
			general=false;
			check=true;
			if(!enableHorse)
				GameObject.Find("ArcherPlayer").animation["shoot"].speed=1;
			else
			if(enableHorse)
				GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].speed=1;
			
			isSpeedOne=false;
		}
		
		// The crossfade starts only when none of the listed clips is playing. Calling this every
		// frame therefore does not restart a running shot, and strafing or dismounting blocks a
		// new one.
		if(!enableHorse)
		{
			if(!GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("hit1")
			   && !GameObject.Find("ArcherPlayer").animation.IsPlaying("strafeLBow") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("strafeRBow") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerHorseGetOff_Take 001"))
				GameObject.Find("ArcherPlayer").animation.CrossFade("shoot",0.2f,PlayMode.StopAll);
			
		}
		else if(enableHorse)
		{
			if(!GameObject.Find("ArcherPlayer").animation.IsPlaying("IdleHorseBowShoot") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerRunHorseBow_Take 001")
			   && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerSpinLeftHorse_Take 001") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerSpinRightHorse_Take 001") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerHorseGetOn_Take 001")
			   && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerSpinLeftHorse_Take 001") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerSpinRightHorse_Take 001") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerRunHorseBow_Take 001")
			   && !GameObject.Find("ArcherPlayer").animation.IsPlaying("archerWalkHorseBow_Take 001") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("horseWalk"))
				GameObject.Find("ArcherPlayer").animation.CrossFade("IdleHorseBowShoot",0.2f,PlayMode.StopAll);
		}
		
		
		// isShooting is set just before it is tested, so the two branches below depend only on
		// enableHorse.
		isShooting=true;
		
		if(isShooting && !enableHorse)
		{
			
			
			// The weight reaches 1 once the crossfade into the clip has finished. Until then the
			// else branch keeps the arrow hidden in the quiver.
			if(GameObject.Find("ArcherPlayer").animation["shoot"].weight == 1)
			{
				// A clip that has run past its end is wound back to 0, which starts the next draw
				// cycle.
				if(GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime > 1)
					GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime = 0;
				
				// The string sound and string attachment fall in the 0.4375 to 0.74 window of the
				// shot.
				if(GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime > 0.4375f && GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime < 0.74f){
					// The sound plays only when the "MusicOn" preference is exactly "True", but
					// the string is attached either way.
					if(isStringSound)//isStringSound check exists bcoz of sound overlap resolving
					{
							if(PlayerPrefs.GetString("MusicOn") == "True")
							AudioSource.PlayClipAtPoint(stringSound,transform.position,20f);	
						stickToScript.disabled =false;
						isStringSound=false;
					}
				}
				else
					stickToScript.disabled =true;
				
				Vector3 tmpPos;
				Vector3 tmpPos2;
				Quaternion tmpRot;
				Quaternion tmpRot2;
				
				float startTime = 0.12f;
				
				// Each frame the arrow is first parented to the quiver to read its start pose,
				// then to the hand to read its end pose. Its world pose is then set between the
				// two from the clip time, so the motion does not build up across frames.
				if(GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime > startTime) {		
					// arrow grabbed animation, start
					arrows[currentArrow].transform.parent = quiver;
					arrows[currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow];
					arrows[currentArrow].transform.localEulerAngles = arrowsQuiverRotation[currentArrow];
					
					
					tempArrowPos = arrowsQuiverPosition[currentArrow];
					tempArrowRot = arrowsQuiverRotation[currentArrow];
					
					// get arrow current position and rotation
					tmpPos = arrows[currentArrow].transform.position;
					tmpRot = arrows[currentArrow].transform.rotation;
					
					// attach arrow to archer hand
					arrows[currentArrow].transform.parent = rightHand;
					
					arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = true;
					arrows[currentArrow].transform.localScale = new Vector3 (0.85f, 0.9f, 1f);
					arrows[currentArrow].transform.localPosition = new Vector3(-0.1f,0.033f,0.038f);
					arrows[currentArrow].transform.localEulerAngles = new Vector3(359.9236f,359.4597f,268.0006f);
					
					// get arrow new position and rotation
					tmpPos2 = arrows[currentArrow].transform.position;
					tmpRot2 = arrows[currentArrow].transform.rotation;
					
					// interpolate arrow position and rotation, start
					float toPos = Mathf.Min((GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime - startTime) * 10, 1); 
					// The rotation factor is negative before time 0.21, and Slerp clamps it to 0.
					// The turn runs from 0.21 to about 0.377.
					float toRot = Mathf.Min((GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime - startTime - 0.09f) * 6, 1); 
					
					arrows[currentArrow].transform.position = Vector3.Lerp(tmpPos, tmpPos2, toPos);
					arrows[currentArrow].transform.rotation = Quaternion.Slerp(tmpRot, tmpRot2, toRot);
					// arrowGrabbed is set only during the first grab window, from 0.12 to 0.2.
					if(GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime < 0.2f)
						arrowGrabbed = true;
					
					// interpolate arrow position and rotation, end
					if(GameObject.Find("ArcherPlayer").animation["shoot"].normalizedTime > 0.7f)
					{       
						if(general==false)
						{
							if(check == true)
							{
								PausePlay();     
								check=false;
							}
							
							
						}
						else
						{	if(check == false)
							{
								PausePlay();     
								check=true;
							}
							if(general == true)
							{
								
								
								
								if(arrowGrabbed)
									arrowGrabbed = false;
								
								arrows [currentArrow].transform.parent = quiver; 
								arrows [currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow]; 
								arrows [currentArrow].transform.localEulerAngles = arrowsQuiverRotation[currentArrow];
								arrows [currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
							}
							
						}
					}
				}
			}
			else{
				
				// While the crossfade is still blending in, the arrow stays in the quiver hidden
				// and the string is detached.
				arrows[currentArrow].transform.parent = quiver; 
				arrows[currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow]; 
				arrows[currentArrow].transform.localEulerAngles = arrowsQuiverRotation[currentArrow];
				
				arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
				stickToScript.disabled =true;
				
			}
			
			
		}
		// The mounted path mirrors the on-foot one using IdleHorseBowShoot. It differs in the hand
		// pose and scale, and plays the string sound at volume 0.5.
		if(isShooting && enableHorse)
		{
			
			if(GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].weight == 1)
			{
				if(GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime > 1)
					GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime = 0;
				
				if(GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime > 0.4375f && GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime < 0.74f){
					if(isStringSound)//isStringSound check exists bcoz of sound overlap resolving
					{
							if(PlayerPrefs.GetString("MusicOn") == "True")
							AudioSource.PlayClipAtPoint(stringSound,transform.position,0.5f);	
						stickToScript.disabled =false;
						isStringSound=false;
					}
					// Mounted, the string is kept attached on every frame inside the window, not
					// only on the frame the sound plays.
					stickToScript.disabled =false;
				}
				else
					stickToScript.disabled =true;
				
				Vector3 tmpPos;
				Vector3 tmpPos2;
				Quaternion tmpRot;
				Quaternion tmpRot2;
				
				float startTime = 0.12f;
				
				if(GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime > startTime) {		
					// arrow grabbed animation, start
					arrows[currentArrow].transform.parent = quiver;
					arrows[currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow];
					arrows[currentArrow].transform.localEulerAngles = arrowsQuiverRotation[currentArrow];
					
					
					tempArrowPos = arrowsQuiverPosition[currentArrow];
					tempArrowRot = arrowsQuiverRotation[currentArrow];
					
					// get arrow current position and rotation
					tmpPos = arrows[currentArrow].transform.position;
					tmpRot = arrows[currentArrow].transform.rotation;
					
					// attach arrow to archer hand
					arrows[currentArrow].transform.parent = rightHand;
					
					arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = true;
					arrows[currentArrow].transform.localScale = new Vector3 (0.71f, 0.7f, 1.0f);
					arrows[currentArrow].transform.localPosition = new Vector3(-0.1006031f,0.02271612f,0.0500196f);
					arrows[currentArrow].transform.localEulerAngles = new Vector3(359.9409f,359.9561f,268.0f);
					
					// get arrow new position and rotation
					tmpPos2 = arrows[currentArrow].transform.position;
					tmpRot2 = arrows[currentArrow].transform.rotation;
					
					// interpolate arrow position and rotation, start
					float toPos = Mathf.Min((GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime - startTime) * 10, 1); 
					float toRot = Mathf.Min((GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime - startTime - 0.09f) * 6, 1); 
					
					arrows[currentArrow].transform.position = Vector3.Lerp(tmpPos, tmpPos2, toPos);
					arrows[currentArrow].transform.rotation = Quaternion.Slerp(tmpRot, tmpRot2, toRot);
					if(GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime < 0.2f)
						arrowGrabbed = true;
					
					// interpolate arrow position and rotation, end
					if(GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].normalizedTime > 0.7f)
					{       
						if(general==false)
						{
							if(check == true)
							{
								PausePlay();     
								check=false;
							}
							
							
						}
						else
						{	if(check == false)
							{
								PausePlay();     
								check=true;
							}
							if(general == true)
							{
								
								
								
								if(arrowGrabbed)
									arrowGrabbed = false;
								
								arrows [currentArrow].transform.parent = quiver; 
								arrows [currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow]; 
								arrows [currentArrow].transform.localEulerAngles = arrowsQuiverRotation[currentArrow];
								arrows [currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
							}
							
						}
					}
				}
			}
			else{
				
				arrows[currentArrow].transform.parent = quiver; 
				arrows[currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow]; 
				arrows[currentArrow].transform.localEulerAngles = arrowsQuiverRotation[currentArrow];
				
				arrows[currentArrow].transform.GetChild(currentArrow).renderer.enabled = false;
				stickToScript.disabled =true;
				
			}
			
			
		}
		
	}
	
	/// <summary>
	/// Holds the draw when no release is pending, otherwise resumes it.
	/// </summary>
	public virtual void  PausePlay (){
		
			if(!general)
				PausePlayAnimation(animcheck);
			else
				ResumePlayAnimation(animcheck);
	}
	
	/// <summary>
	/// The parameter hides the field of the same name. Only the first state named for the current
	/// mount is set to speed 0. Setting invers lets the next fire release act, and "General" is
	/// saved as "false" while the draw is held.
	/// </summary>
	public virtual void  PausePlayAnimation ( Animation  animcheck  ){
		bool pending=true;
			IEnumerator anim = animcheck.GetEnumerator();
			while(anim.MoveNext())
			{
				AnimationState animationtoPlay = (AnimationState) anim.Current;
				if(!enableHorse)
				{
					if(animationtoPlay.name != "shoot")
						continue;
				}
				else if(enableHorse && animationtoPlay.name != "IdleHorseBowShoot")
					continue;
				
				if(pending)
				{    
					animationtoPlay.speed=0; // start bending backward and pause bow shoot animation	
					SS4Cam=0;
					isZero=true;
					// "General" is saved as "false" while the draw is held and as "true" after a
					// release.
					PlayerPrefs.SetString("General","false");
					PlayerPrefs.Save();
					playIdleNow=false;
					invers=true;
					pending=false;
					
				}
			}
	}
	/// <summary>
	/// Resumes the held clip and deducts one arrow. generalfalse clears general one second later,
	/// which allows the next draw cycle.
	/// </summary>
	public virtual void  ResumePlayAnimation ( Animation  animcheck  ){
		bool pending=true;
			IEnumerator anim = animcheck.GetEnumerator();
			while(anim.MoveNext())
			{
				AnimationState animationtoPlay = (AnimationState) anim.Current;
				if(!enableHorse)
				{
					if(animationtoPlay.name != "shoot")
						continue;
				}
				else if(enableHorse && animationtoPlay.name != "IdleHorseBowShoot")
					continue;
				
				// pending is cleared after the first match, so only the first matching animation
				// state is resumed and charged for, even if the enumerator yields more.
				if(pending)
				{    
					// No arrow is deducted in scene index 2, or when noOfArrows is already 0. An
					// ArrowPick value outside 0 to 5 deducts nothing from the per-type counters.
					if(Application.loadedLevel != 2 && StatsControl.noOfArrows > 0)
					{
						if(PlayerPrefs.GetInt("ArrowPick") == 0){
							// For type 0 both counters drop, then noOfArrows is overwritten with
							// noOfArrows0. With noOfArrows0 at 10, both end at 9.
							StatsControl.noOfArrows--;
							StatsControl.noOfArrows0--;
							StatsControl.noOfArrows = StatsControl.noOfArrows0;
							PlayerPrefs.SetInt("noOfArrows0",StatsControl.noOfArrows0);
						}
						else if(PlayerPrefs.GetInt("ArrowPick") == 1){
							StatsControl.noOfArrows1--;
							StatsControl.noOfArrows = StatsControl.noOfArrows1;
							PlayerPrefs.SetInt("noOfArrows1",StatsControl.noOfArrows1);
						}
						else if(PlayerPrefs.GetInt("ArrowPick") == 2){
							StatsControl.noOfArrows2--;
							StatsControl.noOfArrows = StatsControl.noOfArrows2;
							PlayerPrefs.SetInt("noOfArrows2",StatsControl.noOfArrows2);
						}
						else if(PlayerPrefs.GetInt("ArrowPick") == 3){
							StatsControl.noOfArrows3--;
							StatsControl.noOfArrows = StatsControl.noOfArrows3;
							PlayerPrefs.SetInt("noOfArrows3",StatsControl.noOfArrows3);
						}
						else if(PlayerPrefs.GetInt("ArrowPick") == 4){
							StatsControl.noOfArrows4--;
							StatsControl.noOfArrows = StatsControl.noOfArrows4;
							PlayerPrefs.SetInt("noOfArrows4",StatsControl.noOfArrows4);
						}
						else if(PlayerPrefs.GetInt("ArrowPick") == 5){
							StatsControl.noOfArrows5--;
							StatsControl.noOfArrows = StatsControl.noOfArrows5;
							PlayerPrefs.SetInt("noOfArrows5",StatsControl.noOfArrows5);
						}
						// A fire arrow is deducted only while some remain; otherwise fire arrows
						// are switched off.
						if(PlayerFireArrow.isFireArrow && StatsControl.noOfFireArrow > 0)
						{
							StatsControl.noOfFireArrow--;
							PlayerPrefs.SetInt("noOfFireArrow",StatsControl.noOfFireArrow);
						}
						else
							PlayerFireArrow.isFireArrow = false;
					}
					// general set here keeps PausePlay in resume mode until generalfalse clears it
					// one second later. generalfalse also resets isStringSound and invers.
					animationtoPlay.speed=1; // start bow shoot animation	
					SS4Cam= 1;
					isZero=false;
					general=true;
					Invoke("generalfalse",1);
					PlayerPrefs.SetString("General","true");
					PlayerPrefs.Save();
					pending=false;	
				}
				// Set for each state matching the current mount, whether or not it was the one
				// resumed.
				playIdleNow=true;
			}
	}
	/// <summary>
	/// Plays the first matching clip backward and detaches the string. It schedules zoomin after 1
	/// s and generalfalse after 0.1 s, and when mounted also generalfalseforReverse, which clears
	/// ShootAnim. isSpeedOne is set so the next attack plays the clip forward again.
	/// </summary>
	public virtual void  ReverseAnimation ( Animation  animcheck  ){
		bool pending=true;
		stickToScript.disabled =true;
			IEnumerator anim = animcheck.GetEnumerator();
			while(anim.MoveNext())
			{
				AnimationState animationtoPlay = (AnimationState) anim.Current;
				if(!enableHorse)
				{
					if(animationtoPlay.name != "shoot")
						continue;
				}
				else if(enableHorse && animationtoPlay.name != "IdleHorseBowShoot")
					continue;
				
				if(pending)
				{    
					animationtoPlay.speed=-1; // play bow shoot animation backward	
					SS4Cam=-1;
					isZero=false;
					
					Invoke("zoomin",1.0f);
					Invoke("generalfalse",0.1f);
					if(enableHorse)
						Invoke("generalfalseforReverse",0.1f);
					pending=false;
					playIdleNow=true;
					isSpeedOne=true;
				}
			}
	}
	
	public virtual void  generalfalse (){// after the animation of bow shoot is done, set isGeneral to false and allow player to press fire button.
		isStringSound=true;
		general=false;
		playIdleNow=true;
		
		// In the editor, ShootAnim is cleared so a key must start the next draw. Elsewhere it
		// stays set, so Update keeps calling the attack and the clip wraps back to 0 for a new
		// draw.
		if(Application.platform == RuntimePlatform.WindowsEditor)
			ShootAnim=false;
		invers=true;	
	}
	
	/// <summary>
	/// Stops the mounted attack loop after a reverse.
	/// </summary>
	public virtual void  generalfalseforReverse (){
		ShootAnim=false;	
	}
	
	/// <summary>
	/// Hides CGO and re-enables the health bar. The GUI flag is turned on only when the collider
	/// last hit is not tagged EnemyArcher1.
	/// </summary>
	public virtual void  flyDeactive (){
		CGO.SetActive(false);
		if(hit1.collider.tag != "EnemyArcher1")
			GameController.isGUI=true;
		setHealthbar=true;   
	}
	
	/// <summary>
	/// If sniper zoom is active, it is switched off and zoomout is scheduled 2.5 s later.
	/// </summary>
	public virtual void  zoomin (){
		if(GameController.isSnipper)
		{
			GameController.isSnipper=false;
			Invoke("zoomout",2.5f);
		}
	}
	
	/// <summary>
	/// Sniper zoom comes back only if the shoot clip is still playing and nothing else has turned
	/// the zoom back on.
	/// </summary>
	public virtual void  zoomout (){
		if(GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot")  && !GameController.isSnipper)
			GameController.isSnipper=true;
	}
	/// <summary>
	/// A coroutine that needs StartCoroutine. After one second it asks the projectile to return,
	/// resets the selection to arrow 0, and puts every arrow back at the quiver pose recorded in
	/// Start.
	/// </summary>
	public virtual IEnumerator  lastArrow (){
		yield return new WaitForSeconds (1f);
		projectileScript.GoBackToQuiver();
		currentArrow=0;
		for(int i = 0; i < arrows.Length; i++)
		{
			arrows[i].transform.parent = quiver; 
			arrows[i].transform.localPosition = arrowsQuiverPosition[i]; 
			
			Quaternion rotation = arrows[i].transform.localRotation;
			// The stored Euler angles are turned back into a rotation through a Quaternion copy,
			// and then assigned as the local rotation.
			rotation.eulerAngles = arrowsQuiverRotation[i];
			arrows[i].transform.localRotation = rotation;
		}
	}
	
	/// <summary>
	/// Has an empty body.
	/// </summary>
	public virtual void Main (){}
}
