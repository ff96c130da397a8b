/*
 * Hides the assigned Boat when an object named ArcherPlayer enters this trigger; other colliders
 * are ignored.
 */
using UnityEngine;

[System.Serializable]
public class templeTriggerBoat : MonoBehaviour
{
	public GameObject Boat ;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnTriggerEnter ( Collider  other  ){
		if(other.gameObject.name == "ArcherPlayer" )
			if(Boat!=null)
		{
			Boat.SetActive(false);
		}
	}
}
