using System;
using UnityEngine;

[Serializable]
public class FadeInOut : MonoBehaviour
{
	public FadeInOut()
	{
		this.fadeSpeed = 0.3f;
		this.alpha = 1f;
		this.fadeDir = 1;
	}

	public virtual void OnGUI()
	{
		GUI.depth = this.drawDepth;
		// fadeDir 1 moves alpha toward an opaque cover and -1 toward clear. The step is fadeSpeed
		// times deltaTime once a frame, in the repaint call of OnGUI.
		if (Event.current.type == EventType.Repaint)
			this.alpha += this.fadeDir * this.fadeSpeed * Time.deltaTime;
		this.alpha = Mathf.Clamp01(this.alpha);
		if (this.alpha > 1f)
		{
			this.alpha = 1f;
		}
		Color color = GUI.color;
		color.a = this.alpha;
		GUI.color = color;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.fadeOutTexture);
	}

	public virtual void fadeIn()
	{
		this.fadeDir = -1;
	}

	public virtual void fadeOut()
	{
		this.fadeDir = 1;
	}

	public virtual void Start()
	{
		this.alpha = 1f;
	}

	public virtual void OnEnable()
	{
		// Each enable restarts from a fully covered screen and fades it away.
		this.alpha = 1f;
		this.fadeIn();
	}

	public Texture2D fadeOutTexture;

	public float fadeSpeed;

	private int drawDepth;

	private float alpha;

	private int fadeDir;
}
