/*
 * Once check is true and no object tagged EnemyArcher1 remains, enables the three arrows and three
 * switch triggers, then clears check so this happens only once per setting.
 */
using UnityEngine;

public class SwitchLogic : MonoBehaviour {
	public GameObject arrow1, arrow2, arrow3, switchTrigger1, switchTrigger2,switchTrigger3;
	public bool check;
	// Use this for initialization
	void Start () {
		check=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(GameObject.FindGameObjectsWithTag("EnemyArcher1").Length==0 && check){
			arrow1.SetActive(true);
			arrow2.SetActive(true);
			arrow3.SetActive(true);
			switchTrigger1.SetActive(true);
			switchTrigger2.SetActive(true);
			switchTrigger3.SetActive(true);
			check=false;
		}
	}
}
