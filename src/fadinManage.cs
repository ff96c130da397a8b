/*
 * Once lastFight.SpiderHealth falls to zero or below, plays a timed chain of fades and image
 * swaps, then loads scene 1. Each step schedules the next with Invoke: first, second (shows
 * SecondLastImg), third, fourth (shows LastImg), fifth, sixth (shows moreBattle), seventh, eight.
 */
using UnityEngine;

public class fadinManage : MonoBehaviour {

	public GameObject SecondLastImg;
	
	public GameObject LastImg;
	
	public GameObject moreBattle;

	public bool check = false;

	public FadeInOut fade;

	// Use this for initialization
	void Start () {
		lastFight.SpiderHealth = 5;

		check = true;
	}
	
	// Update is called once per frame
	void Update () {
		// check makes this fire once; in scaled time the scene loads 26 seconds later: 3 + 3 + 4 +
		// 3 + 4 + 3 + 3 + 3.
		if(lastFight.SpiderHealth <= 0 && check == true)
		{
			Invoke ("first",3f);
			check = false;
		}
	}

	public void second()
	{


		GameController.isGUI = false;

		fade.fadeIn();
			
		Invoke ("third" , 4F);
		
		SecondLastImg.SetActive(true);
		
		LastImg.SetActive(false);
	}

	public void first()
	{

		fade.fadeOut();

		Invoke ("second" , 3F);
	}

	public void third()
	{
		fade.fadeOut();
		Invoke ("fourth" , 3F);
	}
	
	public void fourth()
	{

		fade.fadeIn();
		
		Invoke ("fifth" , 4F);
		
		SecondLastImg.SetActive(false);
		
		LastImg.SetActive(true);
	}


	public void fifth()
	{
		fade.fadeOut();
		
		Invoke ("sixth" , 3F);	


	}

	public void sixth()
	{

		LastImg.SetActive(false);
		moreBattle.SetActive(true);
		fade.fadeIn();

		Invoke("seventh", 3f);
	}

	public void seventh()
	{
		fade.fadeOut();

		Invoke("eight", 3f);

	}

	public void eight()
	{
		Application.LoadLevel(1); 
	}


}
