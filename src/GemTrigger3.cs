/*
 * Handles gem3 alone. The Player entering shows the pickup control while the gem is active, and
 * pickupFunc3 saves gem3, counts it and hides the gem. Update keeps the saved gem hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class GemTrigger3 : MonoBehaviour
{
	public virtual void Start()
	{
		this.pickup.SetActive(false);
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("gem3") == "true")
		{
			this.Gem3.SetActive(false);
		}
		// The shared third scene-change trigger appears only after both gem3 and gem4 are saved,
		// whichever was taken last.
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
		if (other.gameObject.name == "Player" && this.Gem3.activeSelf)
		{
			this.pickup.SetActive(true);
		}
	}

	public virtual void pickupFunc3()
	{
		if (this.Gem3.activeInHierarchy)
		{
			PlayerPrefs.SetString("gem3", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem3.SetActive(false);
		}
		this.pickup.SetActive(false);
	}

	public GameObject Gem3;

	public GameObject pickup;

	public GameObject triggerSceneChange3;
}
