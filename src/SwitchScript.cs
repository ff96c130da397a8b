/*
 * Alternates an archer between patrol and attack. ReverseScriptSwitch enables patrol and schedules
 * ScriptSwitch four seconds later; ScriptSwitch enables ArcherEnemyAI and schedules the reverse
 * eight seconds later. The cycle starts one second after Start and ends if ArcherEnemy is null.
 */
using UnityEngine;

public class SwitchScript : MonoBehaviour {
	public GameObject ArcherEnemy;
	public static bool isSwitch;
	// Use this for initialization
	void Start () {
			Invoke("ReverseScriptSwitch",1);
	}
	
	// Update is called once per frame
	void Update () {
		// Each call only reschedules the other, so cancelling both pending calls once this object
		// plays ARCH_Dying ends the cycle for good.
		if(gameObject.animation.IsPlaying("ARCH_Dying")){
			CancelInvoke("ReverseScriptSwitch");
			CancelInvoke("ScriptSwitch");
		}
			
	}
	
	public void ScriptSwitch(){
		if(ArcherEnemy!=null){
			ArcherEnemy.GetComponent<PatrolBehaviornew>().enabled=false;
			ArcherEnemy.GetComponent<ArcherEnemyAI>().enabled=true;
			Invoke("ReverseScriptSwitch",8);
		}
	}
	
	public void ReverseScriptSwitch(){
		if(ArcherEnemy!=null){
			ArcherEnemy.animation.CrossFade("ARCH_Run",0.2f,PlayMode.StopAll);
			ArcherEnemy.GetComponent<ArcherEnemyAI>().enabled=false;
			ArcherEnemy.GetComponent<PatrolBehaviornew>().enabled=true;
			Invoke("ScriptSwitch",4);
		}
	}
}
