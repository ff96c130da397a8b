/*
 * Each frame copies the horse's state onto the archer: while horseSaddle plays horseRun the archer
 * cross-fades to the riding bow clip, and while it plays horseGetOn to IdleHorseBowShoot.
 */
using UnityEngine;

public class horsePlayerAnimSet : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(GameObject.Find("horseSaddle").animation.IsPlaying("horseRun") == true)
		
			GameObject.Find("ArcherPlayer").animation.CrossFade("archerRunHorseBow_Take 001", 0.2f, PlayMode.StopAll);

		else if(GameObject.Find("horseSaddle").animation.IsPlaying("horseGetOn") == true)

				GameObject.Find("ArcherPlayer").animation.CrossFade("IdleHorseBowShoot", 0.2f, PlayMode.StopAll);
	}
}
