using UnityEngine;

/// <summary>
/// Fire arrows. While isFireArrow holds, each shot spends one of them.
/// </summary>
public class PlayerFireArrow : MonoBehaviour
{
	public static bool isFireArrow;
}
