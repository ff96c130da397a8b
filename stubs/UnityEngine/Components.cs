// A stand-in for the Unity engine, not the engine: the components and assets that the scripts use.
// There is no renderer, no sound and no physics: these keep the values the scripts set and read.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode { StopSameLayer, StopAll }
	public enum WrapMode { Once, ClampForever }

	public class AnimationState
	{
		public string name { get; internal set; }
		public float speed { get; set; } = 1;
		public float weight { get; set; }
		public int layer { get; set; }
		public float length { get { return 1; } }
		public float time { get; set; }
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }
		// A cross-fade moves the weight toward its target by the rate each second; a fade to 0 stops the state.
		internal float targetWeight, fadeRate;
	}

	/// <summary>States are made by name when first asked for, since the clips live in scenes that are not here.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = states.Find(x => x.name == name);
				if (s == null) states.Add(s = new AnimationState { name = name });
				return s;
			}
		}

		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
		public bool IsPlaying(string name) { AnimationState s = states.Find(x => x.name == name); return s != null && s.enabled; }

		public bool Play(string name) { return Start(name, PlayMode.StopSameLayer); }

		// The named state fades in, from 0 if it was not playing; the states that the mode stops fade out and then stop.
		public void CrossFade(string name, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState s = this[name];
			foreach (AnimationState o in states)
				if (o != s && o.enabled && (mode == PlayMode.StopAll || o.layer == s.layer)) Fade(o, 0, fadeLength);
			if (!s.enabled) { s.enabled = true; s.weight = 0; }
			Fade(s, 1, fadeLength);
		}

		static void Fade(AnimationState s, float target, float fadeLength)
		{
			s.targetWeight = target;
			s.fadeRate = fadeLength > 0 ? 1 / fadeLength : float.PositiveInfinity;
			MoveWeight(s, 0);
		}

		static void MoveWeight(AnimationState s, float deltaTime)
		{
			if (s.fadeRate == 0) return;
			float step = s.fadeRate * deltaTime;
			if (float.IsInfinity(step) || Math.Abs(s.targetWeight - s.weight) <= step)
			{
				s.weight = s.targetWeight;
				s.fadeRate = 0;
				if (s.weight == 0) Halt(s);
			}
			else s.weight += s.targetWeight > s.weight ? step : -step;
		}

		bool Start(string name, PlayMode mode)
		{
			AnimationState s = this[name];
			foreach (AnimationState o in states)
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) Halt(o);
			s.enabled = true;
			s.weight = 1;
			s.fadeRate = 0;
			return true;
		}

		public void Stop() { foreach (AnimationState s in states) Halt(s); }
		public void Stop(string name) { Halt(this[name]); }
		static void Halt(AnimationState s) { s.enabled = false; s.weight = 0; s.time = 0; s.fadeRate = 0; }

		// Moves each playing state and its fade by the frame's scaled time; a Once state that runs past its end stops, a ClampForever one holds.
		internal void Advance(float deltaTime)
		{
			if (!enabled) return;
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.enabled) continue;
				s.time += deltaTime * s.speed;
				if (s.wrapMode == WrapMode.Once && (s.time > s.length || s.time < 0)) Halt(s);
				else MoveWeight(s, deltaTime);
			}
		}

		internal void CloneStates()
		{
			List<AnimationState> copy = new List<AnimationState>();
			foreach (AnimationState s in states)
				copy.Add(new AnimationState { name = s.name, speed = s.speed, weight = s.weight, layer = s.layer, time = s.time, enabled = s.enabled, wrapMode = s.wrapMode, targetWeight = s.targetWeight, fadeRate = s.fadeRate });
			states = copy;
		}
	}

	public class AnimationClip : Object { }
	public class AudioClip : Object { }
	public class Material : Object { }

	public class Texture : Object
	{
		public int width { get; set; } = 64;
		public int height { get; set; } = 64;
	}

	public class Texture2D : Texture { }

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }

		// A ray from the camera through a point of its view, (0,0) bottom left to (1,1) top right.
		public Ray ViewportPointToRay(Vector3 p)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360.0), aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x - 0.5f) * 2 * h * aspect, (p.y - 0.5f) * 2 * h, 1);
			return new Ray(transform.position, transform.TransformDirection(local));
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Collider collider;
	}

	public static class Physics
	{
		// No colliders are simulated, so nothing is ever hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
	}

	public class CharacterController : Collider
	{
		// Moves by speed times the frame's time, level only: the engine's gravity has nothing to land on here.
		public bool SimpleMove(Vector3 speed)
		{
			transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation { get; set; }
		public Vector3 velocity { get; set; }
		public float mass { get; set; } = 1;
		// A force over one physics step of 0.02 s changes the velocity.
		public void AddForce(Vector3 force) { velocity += force * (0.02f / mass); }
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyle
	{
		public string name { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public float progress { get; internal set; }
		public bool isDone { get { return progress >= 1; } }
	}
}
