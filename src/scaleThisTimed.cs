/*
 * Holds a scale and four timing values as serialized inspector fields.
 */
using System;
using UnityEngine;

[Serializable]
public class scaleThisTimed : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public float scale;

	public float delayBeforeBegin;

	public float scaleUpTime;

	public float remainScaled;

	public float scaleDownTime;
}
