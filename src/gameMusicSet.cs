using UnityEngine;

public class gameMusicSet : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Checked each frame so a change to the setting applies at once; other values leave the
		// source as it is.
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{


			audio.enabled = true;
		} 

		if(PlayerPrefs.GetString("SoundOn") == "False")
			audio.enabled = false;

		
	}
}
