/*
 * Handles gem2 alone. The Player entering shows the pickup control while the gem is active, and
 * pickupFunc2 saves gem2, counts it and hides the gem. Update keeps gem2 hidden and its
 * scene-change trigger shown once it is saved.
 */
using System;
using UnityEngine;

[Serializable]
public class GemTrigger2 : MonoBehaviour
{
	public virtual void Start()
	{
		this.pickup.SetActive(false);
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("gem2") == "true")
		{
			this.Gem2.SetActive(false);
			this.triggerSceneChange2.SetActive(true);
		}
		if (PlayerPrefs.GetString("gem1") == "true" && PlayerPrefs.GetString("gem2") == "true" && PlayerPrefs.GetString("gem3") == "true" && PlayerPrefs.GetString("gem4") == "true")
		{
			GameController.missionComplete = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Player" && this.Gem2.activeSelf)
		{
			this.pickup.SetActive(true);
		}
	}

	public virtual void pickupFunc2()
	{
		// Unlike OnTriggerEnter, collecting also needs this object's tag to be "2"; otherwise only
		// the control is hidden.
		if (base.gameObject.tag == "2" && this.Gem2.activeSelf)
		{
			PlayerPrefs.SetString("gem2", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem2.SetActive(false);
		}
		this.pickup.SetActive(false);
	}

	public GameObject Gem2;

	public GameObject pickup;

	public GameObject triggerSceneChange2;
}
