/*
 * Destroys this object while time is paused if the wind indicator flag is set or level 3 or 4 is
 * loaded.
 */
using UnityEngine;

[System.Serializable]
public class sayCenter : MonoBehaviour
{
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if(GameController.isWindIndicator && Time.timeScale ==0)
			Destroy(this.gameObject);
		if(Time.timeScale ==0)
		if(Application.loadedLevel ==3 ||Application.loadedLevel ==4)
			Destroy(this.gameObject);
		}
}
