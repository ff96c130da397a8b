/*
 * Once this object plays either death animation, activates the assigned Dog and enables its
 * DogControl and patrol.
 */
using UnityEngine;

[System.Serializable]
public class sendDog : MonoBehaviour
{
	public GameObject Dog ;
	public bool check ;
	
	public virtual void  Start (){
		check = true;
	}
	
	public virtual void  Update (){
		if(animation.IsPlaying("ARCH_Dying")||animation.IsPlaying("deathWeapon") )
			if(check)
		{
			if(Dog!=null)
			{
				Dog.SetActive(true);
				Dog.GetComponent<DogControl>().enabled = true;
				Dog.GetComponent<PatrolBehaviornew>().enabled = true;
			}
			// Cleared so the dog is released only once.
			check = false;
		}
	}
}
