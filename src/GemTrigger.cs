/*
 * Runs a gem pickup zone whose own tag, "1" to "4", chooses which of four gems it handles. When
 * the object named Player enters, the pickup control is shown if that gem is still active;
 * pickupFunc then saves the gem's flag to PlayerPrefs, increments GameController.gemCounter and
 * hides the gem. Update rereads the saved flags every frame, so collected gems stay hidden after a
 * reload. Once all four flags are saved, it sets GameController.missionComplete to false.
 */
using System;
using UnityEngine;

[Serializable]
public class GemTrigger : MonoBehaviour
{
	public virtual void Start()
	{
		// The control starts hidden; only OnTriggerEnter shows it.
		this.pickup.SetActive(false);
	}

	public virtual void Update()
	{
		// Every saved gem is hidden, and its scene-change trigger shown where it has one.
		if (PlayerPrefs.GetString("gem1") == "true")
		{
			this.Gem1.SetActive(false);
			this.triggerSceneChange1.SetActive(true);
		}
		if (PlayerPrefs.GetString("gem2") == "true")
		{
			this.Gem2.SetActive(false);
			this.triggerSceneChange2.SetActive(true);
		}
		if (PlayerPrefs.GetString("gem3") == "true")
		{
			this.Gem3.SetActive(false);
		}
		if (PlayerPrefs.GetString("gem4") == "true")
		{
			this.Gem4.SetActive(false);
			this.triggerSceneChange3.SetActive(true);
		}
		if (PlayerPrefs.GetString("gem1") == "true" && PlayerPrefs.GetString("gem2") == "true" && PlayerPrefs.GetString("gem3") == "true" && PlayerPrefs.GetString("gem4") == "true")
		{
			GameController.missionComplete = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Name and tag checks are exact string comparisons, so any other collider, or a zone with
		// another tag, does nothing.
		if (other.gameObject.name == "Player")
		{
			if (base.gameObject.tag == "1" && this.Gem1.activeSelf)
			{
				this.pickup.SetActive(true);
			}
			else if (base.gameObject.tag == "2" && this.Gem2.activeSelf)
			{
				this.pickup.SetActive(true);
			}
			else if (base.gameObject.tag == "3" && this.Gem3.activeSelf)
			{
				this.pickup.SetActive(true);
			}
			else if (base.gameObject.tag == "4" && this.Gem4.activeSelf)
			{
				this.pickup.SetActive(true);
			}
		}
	}

	/// <summary>
	/// activeInHierarchy is checked here, so a gem under an inactive parent is not collected. The
	/// control is hidden on every path, including when no tag matches.
	/// </summary>
	public virtual void pickupFunc()
	{
		if (base.gameObject.tag == "1" && this.Gem1.activeInHierarchy)
		{
			print("1111111111");
			PlayerPrefs.SetString("gem1", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem1.SetActive(false);
		}
		else if (base.gameObject.tag == "2" && this.Gem2.activeInHierarchy)
		{
			print("2222222222");
			PlayerPrefs.SetString("gem2", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem2.SetActive(false);
		}
		else if (base.gameObject.tag == "3" && this.Gem3.activeInHierarchy)
		{
			print("33333333");
			PlayerPrefs.SetString("gem3", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem3.SetActive(false);
		}
		else if (base.gameObject.tag == "4" && this.Gem4.activeInHierarchy)
		{
			print("444444444444");
			PlayerPrefs.SetString("gem4", "true");
			PlayerPrefs.Save();
			GameController.gemCounter++;
			this.Gem4.SetActive(false);
		}
		this.pickup.SetActive(false);
	}

	public GameObject Gem1;

	public GameObject Gem2;

	public GameObject Gem3;

	public GameObject Gem4;

	public GameObject pickup;

	public GameObject triggerSceneChange1;

	public GameObject triggerSceneChange2;

	public GameObject triggerSceneChange3;
}
