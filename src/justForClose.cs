using UnityEngine;

/// <summary>
/// Sets the closed flag when an object tagged arrow0 enters.
/// </summary>
public class justForClose : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{

		if(other.gameObject.tag == "arrow0")

			StatsControl.isclosed = true;
		
	}
}
