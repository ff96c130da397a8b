/*
 * Starts the spider fight: sets the shared static SpiderHealth to 5 and shows both spider health
 * bar objects.
 */
using UnityEngine;


public class lastFight : MonoBehaviour {

	public GameController gameController;



	public static int SpiderHealth = 0;


	public GameObject spiderHealthBack;

	public GameObject spiderHealthFront;

	// Use this for initialization
	void Start () {

		SpiderHealth = 5;

		spiderHealthFront.SetActive(true);

		spiderHealthBack.SetActive(true);

	}
}
