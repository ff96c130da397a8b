/*
 * Handles gem1 alone. The Player entering a zone tagged "1" shows the pickup control while the gem
 * is active, and pickupFunc1 saves gem1, counts it and hides the gem. Update keeps gem1 hidden and
 * its scene-change trigger shown once saved, and sets missionComplete to false when all four flags
 * are saved.
 */
using System;
using UnityEngine;

[Serializable]
public class GemTrigger1 : MonoBehaviour
{
	public virtual void Start()
	{
		this.pickup.SetActive(false);
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("gem1") == "true")
		{
			this.Gem1.SetActive(false);
			this.triggerSceneChange1.SetActive(true);
		}
		if (PlayerPrefs.GetString("gem1") == "true" && PlayerPrefs.GetString("gem2") == "true" && PlayerPrefs.GetString("gem3") == "true" && PlayerPrefs.GetString("gem4") == "true")
		{
			GameController.missionComplete = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Player" && base.gameObject.tag == "1" && this.Gem1.activeSelf)
		{
			this.pickup.SetActive(true);
		}
	}

	public virtual void pickupFunc1()
	{
		if (this.Gem1.activeSelf)
		{
			PlayerPrefs.SetString("gem1", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem1.SetActive(false);
		}
		this.pickup.SetActive(false);
	}

	public GameObject Gem1;

	public GameObject pickup;

	public GameObject triggerSceneChange1;
}
