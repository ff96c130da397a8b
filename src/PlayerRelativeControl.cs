using UnityEngine;

/// <summary>
/// The player's movement. FireButton slows the aim's tilt while the steady-aim area is held.
/// </summary>
public class PlayerRelativeControl : MonoBehaviour
{
	public static float tiltSpeed = 4;
	public static bool idleset;
}
