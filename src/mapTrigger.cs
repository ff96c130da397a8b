/*
 * Shows the pickup object the first time the archer comes within 2 units, and it stays up after
 * that. mapPickUp hides the map and pickup and sets GameController.missionComplete.
 */
using UnityEngine;

public class mapTrigger : MonoBehaviour {

	public GameObject maps;

	public GameObject pickup;

	public bool check = false;


	// Use this for initialization
	void Start () {

		check = true;

		pickup.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if((gameObject.transform.position - GameObject.Find("ArcherPlayer").transform.position).magnitude < 2 && check == true)
		{
			pickup.SetActive(true);
			
			check = false;
		}


	}

	public void mapPickUp()
	{
		maps.SetActive(false);

		GameController.missionComplete = true;

		pickup.SetActive(false);
	}
}
