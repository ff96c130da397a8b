/*
 * Each frame, once no objects tagged EnemyArcher1 remain, activates the boat and pedestal a single
 * time; check blocks any repeat.
 */
using System;
using UnityEngine;

[Serializable]
public class FortreasureBoat : MonoBehaviour
{
	public virtual void Start()
	{
		this.check = true;
	}

	public virtual void Update()
	{
		if (GameObject.FindGameObjectsWithTag("EnemyArcher1").Length == 0 && this.check)
		{
			this.boat.SetActive(true);
			this.pedestal.SetActive(true);
			this.check = false;
		}
	}

	public GameObject boat;

	public GameObject pedestal;

	public bool check;
}
