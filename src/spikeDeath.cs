/*
 * Holds a GameController reference; its Start and Update do nothing.
 */
using UnityEngine;
[System.Serializable]
public class spikeDeath : MonoBehaviour
{
	public GameController gameController;
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
	
	}
}
