/*
 * Activates SwordMan when an object named Player enters the trigger, and logs
 * GameController.missionComplete every frame.
 */
using UnityEngine;

[System.Serializable]
public class triggerSwordMen : MonoBehaviour
{
	public GameObject SwordMan ;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	print("missionComplete is ......" 
		+ GameController.missionComplete);
	}

	public virtual void  OnTriggerEnter ( Collider  other  ){
		if(other.gameObject.name == "Player" )
			if(SwordMan!=null)
		{
			SwordMan.SetActive(true);
		}
	}
}
