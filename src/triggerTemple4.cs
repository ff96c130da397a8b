using UnityEngine;

[System.Serializable]
public class triggerTemple4 : MonoBehaviour
{
	public GameObject Archer4 ;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	/// <summary>
	/// Either player object activates Archer4 and enables its ArcherEnemyAI component.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider  other  ){
		if(other.gameObject.name == "ArcherPlayer" || other.gameObject.name == "Player")
		{
			if(Archer4!=null)
			{
				Archer4.SetActive(true);
				Archer4.GetComponent<ArcherEnemyAI>().enabled = true;
			}
		}
	}
}
