/*
 * Drives the archer's control state for each wave from the saved wave index "waveis". Each frame,
 * Update maps the wave to one SmoothLookAttt point flag and re-enables aiming, firing and movement
 * once the crouch or horse-mount animation passes halfway. On the first frame of each wave from 1
 * to 7, it locks movement and, through FireFalse 0.1 s later, the fire button. OnGUI shows a
 * crouch button while shooting and a stand button while crouching, and each toggles the player's
 * collider and movement. Static flags on FireButton, PlayerRelativeControl and SmoothLookAttt
 * carry this state to those components.
 */
using System;
using UnityEngine;

[Serializable]
public class Handlerjs : MonoBehaviour
{
	public virtual void Start()
	{
		// This local position is reapplied to the camera whenever the archer runs or crouches.
		this.cameraArcherPositionold = new Vector3(1.49f, 0.66f, -3.05f);
		// These counters are static, so every instance shares them, and each Start resets them to
		// 0.
		Handlerjs.count = 0;
		Handlerjs.deadCount = 0;
		// Each flag lets its wave's lock run once after Start.
		this.check1 = true;
		this.check2 = true;
		this.check3 = true;
		this.check4 = true;
		this.check5 = true;
		this.check6 = true;
		this.check7 = true;
		this.check8 = true;
	}

	public virtual void OnGUI()
	{
		// GUI.Button both draws the button and reports a click, so the button is shown only while
		// shoot plays and time is unpaused. A click drops the collider and movement, then disables
		// the fire button 0.1 s later.
		if (GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && Time.timeScale == 1f && GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.71f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty, this.guiSkin.customStyles[3]))
		{
			this.ArcherPlayer.GetComponent<CapsuleCollider>().enabled = false;
			this.player.GetComponent<PlayerRelativeControl>().enabled = false;
			this.Invoke("FireFalse", 0.1f);
			GameObject.Find("ArcherPlayer").animation.CrossFade("archerCrouchBow_Take 001", 0.2f, PlayMode.StopAll);
		}
		else if (GameObject.Find("ArcherPlayer").animation.IsPlaying("archerCrouchBow_Take 001") && Time.timeScale == 1f && GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.72f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty, this.guiSkin.customStyles[4]))
		{
			this.ArcherPlayer.GetComponent<CapsuleCollider>().enabled = true;
			this.player.GetComponent<PlayerRelativeControl>().enabled = true;
			this.fireBtn.GetComponent<FireButton>().enabled = true;
			FireButton.isSpeedOne = true;
			GameObject.Find("ArcherPlayer").animation.CrossFade("shoot", 0.2f, PlayMode.StopAll);
		}
	}

	public virtual void Update()
	{
		// PlayerPrefs.GetInt gives 0 for a missing key, so an unsaved game acts as wave 0. Wave n
		// sets only isPoint(n+1); for example, waveis 3 sets isPoint4. Values outside 0 to 7 leave
		// the flags as they were.
		if (PlayerPrefs.GetInt("waveis") == 0)
		{
			SmoothLookAttt.isPoint1 = true;
			SmoothLookAttt.isPoint2 = false;
			SmoothLookAttt.isPoint3 = false;
			SmoothLookAttt.isPoint4 = false;
			SmoothLookAttt.isPoint5 = false;
			SmoothLookAttt.isPoint6 = false;
			SmoothLookAttt.isPoint7 = false;
			SmoothLookAttt.isPoint8 = false;
		}
		else if (PlayerPrefs.GetInt("waveis") == 1)
		{
			SmoothLookAttt.isPoint1 = false;
			SmoothLookAttt.isPoint2 = true;
			SmoothLookAttt.isPoint3 = false;
			SmoothLookAttt.isPoint4 = false;
			SmoothLookAttt.isPoint5 = false;
			SmoothLookAttt.isPoint6 = false;
			SmoothLookAttt.isPoint7 = false;
			SmoothLookAttt.isPoint8 = false;
		}
		else if (PlayerPrefs.GetInt("waveis") == 2)
		{
			SmoothLookAttt.isPoint1 = false;
			SmoothLookAttt.isPoint2 = false;
			SmoothLookAttt.isPoint3 = true;
			SmoothLookAttt.isPoint4 = false;
			SmoothLookAttt.isPoint5 = false;
			SmoothLookAttt.isPoint6 = false;
			SmoothLookAttt.isPoint7 = false;
			SmoothLookAttt.isPoint8 = false;
		}
		else if (PlayerPrefs.GetInt("waveis") == 3)
		{
			SmoothLookAttt.isPoint1 = false;
			SmoothLookAttt.isPoint2 = false;
			SmoothLookAttt.isPoint3 = false;
			SmoothLookAttt.isPoint4 = true;
			SmoothLookAttt.isPoint5 = false;
			SmoothLookAttt.isPoint6 = false;
			SmoothLookAttt.isPoint7 = false;
			SmoothLookAttt.isPoint8 = false;
		}
		else if (PlayerPrefs.GetInt("waveis") == 4)
		{
			SmoothLookAttt.isPoint1 = false;
			SmoothLookAttt.isPoint2 = false;
			SmoothLookAttt.isPoint3 = false;
			SmoothLookAttt.isPoint4 = false;
			SmoothLookAttt.isPoint5 = true;
			SmoothLookAttt.isPoint6 = false;
			SmoothLookAttt.isPoint7 = false;
			SmoothLookAttt.isPoint8 = false;
		}
		else if (PlayerPrefs.GetInt("waveis") == 5)
		{
			SmoothLookAttt.isPoint1 = false;
			SmoothLookAttt.isPoint2 = false;
			SmoothLookAttt.isPoint3 = false;
			SmoothLookAttt.isPoint4 = false;
			SmoothLookAttt.isPoint5 = false;
			SmoothLookAttt.isPoint6 = true;
			SmoothLookAttt.isPoint7 = false;
			SmoothLookAttt.isPoint8 = false;
		}
		else if (PlayerPrefs.GetInt("waveis") == 6)
		{
			SmoothLookAttt.isPoint1 = false;
			SmoothLookAttt.isPoint2 = false;
			SmoothLookAttt.isPoint3 = false;
			SmoothLookAttt.isPoint4 = false;
			SmoothLookAttt.isPoint5 = false;
			SmoothLookAttt.isPoint6 = false;
			SmoothLookAttt.isPoint7 = true;
			SmoothLookAttt.isPoint8 = false;
		}
		else if (PlayerPrefs.GetInt("waveis") == 7)
		{
			SmoothLookAttt.isPoint1 = false;
			SmoothLookAttt.isPoint2 = false;
			SmoothLookAttt.isPoint3 = false;
			SmoothLookAttt.isPoint4 = false;
			SmoothLookAttt.isPoint5 = false;
			SmoothLookAttt.isPoint6 = false;
			SmoothLookAttt.isPoint7 = false;
			SmoothLookAttt.isPoint8 = true;
		}
		// normalizedTime above 0.5 means the crouch clip is past its halfway point. The FireButton
		// flags are reset only if a bow is selected, while the components below are re-enabled in
		// either case.
		if (GameObject.Find("ArcherPlayer").animation["archerCrouch_Take 001"].normalizedTime > 0.5f)
		{
			if (FireButton.bowSelected)
			{
				PlayerRelativeControl.idleset = true;
				FireButton.isZero = false;
				FireButton.isStringSound = true;
				FireButton.general = false;
				FireButton.check = true;
				GameObject.Find("ArcherPlayer").animation["shoot"].speed = 1f;
			}
			// In wave 8, aiming, firing and movement are not re-enabled here.
			if (PlayerPrefs.GetInt("waveis") != 8)
			{
				this.player.GetComponent<SmoothLookAttt>().enabled = true;
				this.fireBtn.GetComponent<FireButton>().enabled = true;
				this.player.GetComponent<PlayerRelativeControl>().enabled = true;
			}
		}
		else if (GameObject.Find("horseSaddle").animation["horseGetOn"].normalizedTime > 0.5f)
		{
			PlayerRelativeControl.idleset = true;
			FireButton.isZero = false;
			FireButton.isStringSound = true;
			FireButton.general = false;
			FireButton.check = true;
			GameObject.Find("ArcherPlayer").animation["IdleHorseBowShoot"].speed = 1f;
			if (PlayerPrefs.GetInt("waveis") != 8)
			{
				this.player.GetComponent<SmoothLookAttt>().enabled = true;
				this.fireBtn.GetComponent<FireButton>().enabled = true;
				this.player.GetComponent<PlayerRelativeControl>().enabled = true;
			}
		}
		// This runs after the re-enable block above, so on the first frame a new wave is seen, the
		// movement lock wins. Waves 0 and 8 have no lock here.
		if (PlayerPrefs.GetInt("waveis") == 1)
		{
			if (this.check1)
			{
				this.player.GetComponent<PlayerRelativeControl>().enabled = false;
				this.check1 = false;
				this.Invoke("FireFalse", 0.1f);
			}
		}
		else if (PlayerPrefs.GetInt("waveis") == 2)
		{
			if (this.check2)
			{
				this.player.GetComponent<PlayerRelativeControl>().enabled = false;
				this.check2 = false;
				this.Invoke("FireFalse", 0.1f);
			}
		}
		else if (PlayerPrefs.GetInt("waveis") == 3)
		{
			if (this.check3)
			{
				this.Invoke("FireFalse", 0.1f);
				this.player.GetComponent<PlayerRelativeControl>().enabled = false;
				this.check3 = false;
			}
		}
		else if (PlayerPrefs.GetInt("waveis") == 4)
		{
			if (this.check4)
			{
				this.Invoke("FireFalse", 0.1f);
				this.player.GetComponent<PlayerRelativeControl>().enabled = false;
				this.check4 = false;
			}
		}
		else if (PlayerPrefs.GetInt("waveis") == 5)
		{
			if (this.check5)
			{
				this.Invoke("FireFalse", 0.1f);
				this.player.GetComponent<PlayerRelativeControl>().enabled = false;
				this.check5 = false;
			}
		}
		else if (PlayerPrefs.GetInt("waveis") == 6)
		{
			if (this.check6)
			{
				this.Invoke("FireFalse", 0.1f);
				this.player.GetComponent<PlayerRelativeControl>().enabled = false;
				this.check6 = false;
			}
		}
		else if (PlayerPrefs.GetInt("waveis") == 7)
		{
			if (this.check7)
			{
				this.Invoke("FireFalse", 0.1f);
				this.player.GetComponent<PlayerRelativeControl>().enabled = false;
				this.check7 = false;
			}
		}
		// The camera is snapped back to the stored position every frame that either of these clips
		// plays.
		if (GameObject.Find("ArcherPlayer").animation.IsPlaying("archerRunBow_Take 001") || GameObject.Find("ArcherPlayer").animation.IsPlaying("archerCrouchBow_Take 001"))
		{
			this.MainCamera.transform.localPosition = this.cameraArcherPositionold;
		}
	}

	/// <summary>
	/// Called by name through Invoke, so renaming the method breaks both delayed calls.
	/// </summary>
	public virtual void FireFalse()
	{
		this.fireBtn.GetComponent<FireButton>().enabled = false;
	}

	[NonSerialized]
	public static int count;

	public GameObject ArcherPlayer;

	public GameObject player;

	[NonSerialized]
	public static int deadCount;

	public GameObject MainCamera;

	public GUISkin guiSkin;

	public GameObject fireBtn;

	public bool check1;

	public bool check2;

	public bool check3;

	public bool check4;

	public bool check5;

	public bool check6;

	public bool check7;

	public bool check8;

	private Vector3 cameraArcherPositionold;
}
