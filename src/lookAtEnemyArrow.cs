using UnityEngine;

/// <summary>
/// Turns this object to face the player every frame.
/// </summary>
public class lookAtEnemyArrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		gameObject.transform.LookAt(GameObject.Find("ArcherPlayer").transform.position);
	
	}
}
