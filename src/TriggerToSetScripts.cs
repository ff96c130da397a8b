using UnityEngine;

/// <summary>
/// Clears the saved death count when the player object enters this trigger.
/// </summary>
public class TriggerToSetScripts : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{


	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter(Collider other)
	{

		if(other.gameObject.name == "ArcherPlayer" || other.gameObject.name=="Player")
		{
			Handlerjs.deadCount = 0;
			PlayerPrefs.SetInt("deadCounts" , Handlerjs.deadCount);
			PlayerPrefs.Save();
		}
	}

	public void Main ()
	{
	}
}
