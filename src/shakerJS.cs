/*
 * Jitters the local position within shakeAmount while shake counts down by decreaseFactor per
 * second, then resets it to the origin.
 */
using UnityEngine;

[System.Serializable]
public class shakerJS : MonoBehaviour
{
	public float shake ;
	public float shakeAmount ;
	public float decreaseFactor ;
	public GameObject camera ;

	public shakerJS() {
		shake = 1;
		shakeAmount = 0.7f;
		decreaseFactor = 1;
	}
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if(shake> 0)
	{
		print(Random.insideUnitSphere);
		transform.localPosition = (Random.insideUnitSphere) * shakeAmount;
		// With the defaults of 1 and 1, the shaking lasts one second.
		shake -= Time.deltaTime*decreaseFactor;
	}
	else 
	{
		shake = 0;
		transform.localPosition =new Vector3(0,0,0);
	}
	}
}
