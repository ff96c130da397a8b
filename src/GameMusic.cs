/*
 * Each frame, enables the GameMusic object's AudioSource only while the SoundOn preference is the
 * string True, and sets volume 1 on level 1, otherwise 0.2.
 */
using System;
using UnityEngine;

[Serializable]
public class GameMusic : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			GameObject.Find("GameMusic").GetComponent<AudioSource>().enabled = true;
		}
		else
		{
			GameObject.Find("GameMusic").GetComponent<AudioSource>().enabled = false;
		}
		if (Application.loadedLevel == 1)
		{
			this.audio.volume = 1f;
		}
		else
		{
			this.audio.volume = 0.2f;
		}
	}

	public GameObject l;
}
