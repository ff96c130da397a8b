/*
 * Spawns a blood prefab at this object's pose, destroyed after one second, on every frame where
 * the archer's hit1 or die1 clip is 2% to 6% through its length.
 */
using UnityEngine;

public class instaBlood : MonoBehaviour {


	public GameObject bloodPrefab;




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		if((GameObject.Find("ArcherPlayer").animation["hit1"].normalizedTime > 0.02F && GameObject.Find("ArcherPlayer").animation["hit1"].normalizedTime < 0.06F) || (GameObject.Find("ArcherPlayer").animation["die1"].normalizedTime > 0.02F && GameObject.Find("ArcherPlayer").animation["die1"].normalizedTime < 0.06F))
		{
			GameObject blood = (GameObject)Instantiate(bloodPrefab, transform.position, transform.rotation);
			
			Destroy(blood, 1);
		}
	}
}
