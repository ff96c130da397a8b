/*
 * Handles gem4 alone. The Player entering shows the pickup control while the gem is active.
 * pickupFunc4 saves gem4, counts it, hides the gem and plays a beep. Update keeps the saved gem
 * hidden and sets missionComplete to false once all four are saved.
 */
using System;
using UnityEngine;

[Serializable]
public class GemTrigger4 : MonoBehaviour
{
	public virtual void Start()
	{
		this.pickup.SetActive(false);
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("gem4") == "true")
		{
			this.Gem4.SetActive(false);
		}
		if (PlayerPrefs.GetString("gem3") == "true" && PlayerPrefs.GetString("gem4") == "true")
		{
			this.triggerSceneChange3.SetActive(true);
		}
		if (PlayerPrefs.GetString("gem1") == "true" && PlayerPrefs.GetString("gem2") == "true" && PlayerPrefs.GetString("gem3") == "true" && PlayerPrefs.GetString("gem4") == "true")
		{
			GameController.missionComplete = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Player" && this.Gem4.activeSelf)
		{
			this.pickup.SetActive(true);
		}
	}

	public virtual void pickupFunc4()
	{
		if (this.Gem4.activeInHierarchy)
		{
			PlayerPrefs.SetString("gem4", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem4.SetActive(false);
			// The sound plays through this object's AudioSource only when a gem is actually
			// collected.
			base.audio.PlayOneShot(this.pickBeep, 1f);
		}
		this.pickup.SetActive(false);
	}

	public GameObject Gem4;

	public GameObject pickup;

	public AudioClip pickBeep;

	public GameObject triggerSceneChange3;
}
