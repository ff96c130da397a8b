/*
 * Spins the object every frame around its local axes at rotationSpeed degrees per second, 90 on X
 * by default. Update rebuilds the vector each frame, so field changes apply at once.
 */
using System;
using UnityEngine;

[Serializable]
public class rotateThis : MonoBehaviour
{
	public rotateThis()
	{
		this.rotationSpeedX = 90f;
		this.rotationVector = new Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ);
	}

	public virtual void Update()
	{
		base.transform.Rotate(new Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ) * Time.deltaTime);
	}

	public float rotationSpeedX;

	public float rotationSpeedY;

	public float rotationSpeedZ;

	public Vector3 rotationVector;
}
