/*
 * Moves an object with a randomized velocity and constant force, then applies dampening and
 * accumulating gravity. Start spreads each force and speed by up to half its Rnd range on either
 * side. Every frame, Update snaps near-zero speeds to 0, adds force times deltaTime, and blends
 * each speed toward speed times dampening. It translates by that velocity in local space and by a
 * separately accumulated gravity speed in world space.
 */
using System;
using UnityEngine;

[Serializable]
public class moveThisAdvanced : MonoBehaviour
{
	public moveThisAdvanced()
	{
		this.translationSpeedY = 1f;
		this.gravity = -10f;
		this.dampening = 1f;
		this.speedTreshold = 0.001f;
	}

	public virtual void Start()
	{
		// Random.value lies in 0 to 1, so the offset spans minus half to plus half the range. For
		// example, forceXRnd 4 adds between -2 and +2.
		this.forceX += UnityEngine.Random.value * this.forceXRnd - this.forceXRnd / 2f;
		this.forceY += UnityEngine.Random.value * this.forceYRnd - this.forceYRnd / 2f;
		this.forceZ += UnityEngine.Random.value * this.forceZRnd - this.forceZRnd / 2f;
		this.translationSpeedX += this.translationSpeedXRnd * UnityEngine.Random.value - this.translationSpeedXRnd / 2f;
		this.translationSpeedY += this.translationSpeedYRnd * UnityEngine.Random.value - this.translationSpeedYRnd / 2f;
		this.translationSpeedZ += this.translationSpeedZRnd * UnityEngine.Random.value - this.translationSpeedZRnd / 2f;
	}

	public virtual void Update()
	{
		// Speeds whose magnitude is below speedTreshold, default 0.001, are set to exactly 0
		// before force is added.
		if (Mathf.Abs(this.translationSpeedX) < this.speedTreshold)
		{
			this.translationSpeedX = 0f;
		}
		if (Mathf.Abs(this.translationSpeedY) < this.speedTreshold)
		{
			this.translationSpeedY = 0f;
		}
		if (Mathf.Abs(this.translationSpeedZ) < this.speedTreshold)
		{
			this.translationSpeedZ = 0f;
		}
		this.translationSpeedX += Time.deltaTime * this.forceX;
		this.translationSpeedY += Time.deltaTime * this.forceY;
		this.translationSpeedZ += Time.deltaTime * this.forceZ;
		// dampeningTime only grows, and Lerp clamps t to 1, so after one second each speed is
		// multiplied by dampening every frame. For example, with dampening 0.9, speed 10 becomes 9
		// on the next frame. With the default of 1, speed is unchanged.
		this.dampeningTime += Time.deltaTime;
		this.dampeningTargetAtNextSecond = this.translationSpeedX * this.dampening;
		this.translationSpeedX = Mathf.Lerp(this.translationSpeedX, this.dampeningTargetAtNextSecond, this.dampeningTime);
		this.dampeningTargetAtNextSecond = this.translationSpeedY * this.dampening;
		this.translationSpeedY = Mathf.Lerp(this.translationSpeedY, this.dampeningTargetAtNextSecond, this.dampeningTime);
		this.dampeningTargetAtNextSecond = this.translationSpeedZ * this.dampening;
		this.translationSpeedZ = Mathf.Lerp(this.translationSpeedZ, this.dampeningTargetAtNextSecond, this.dampeningTime);
		base.transform.Translate(new Vector3(this.translationSpeedX, this.translationSpeedY, this.translationSpeedZ) * Time.deltaTime);
		// Gravity builds a separate world-space fall speed, so local rotation does not tilt it.
		// With the default of -10, the fall speed is 10 units per second after one second.
		this.gravityAdd += this.gravity * Time.deltaTime;
		base.transform.Translate(new Vector3(0f, this.gravityAdd, 0f) * Time.deltaTime, Space.World);
	}

	public float translationSpeedX;

	public float translationSpeedY;

	public float translationSpeedZ;

	public float translationSpeedXRnd;

	public float translationSpeedYRnd;

	public float translationSpeedZRnd;

	public float forceX;

	public float forceY;

	public float forceZ;

	public float forceXRnd;

	public float forceYRnd;

	public float forceZRnd;

	public float gravity;

	public float dampening;

	private float dampeningTargetAtNextSecond;

	private float dampeningTime;

	public float speedTreshold;

	private float gravityAdd;
}
