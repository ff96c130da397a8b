/*
 * Activates Archer3 when an object named ArcherPlayer or Player enters this trigger, if Archer3 is
 * assigned.
 */
using UnityEngine;

[System.Serializable]
public class triggerTemple3 : MonoBehaviour
{
	public GameObject Archer3 ;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnTriggerEnter ( Collider  other  ){
		if(other.gameObject.name == "ArcherPlayer" || other.gameObject.name == "Player")
			if(Archer3!=null)
		{
			Archer3.SetActive(true);
		}
	}
}
