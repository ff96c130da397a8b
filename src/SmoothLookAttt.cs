using UnityEngine;

/// <summary>
/// The player's look. Handlerjs picks the look point of each wave.
/// </summary>
public class SmoothLookAttt : MonoBehaviour
{
	public static bool isPoint1, isPoint2, isPoint3, isPoint4, isPoint5, isPoint6, isPoint7, isPoint8;
}
