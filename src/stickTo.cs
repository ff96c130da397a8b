using UnityEngine;

/// <summary>
/// Holds the bow string to the hand; disabled lets it go.
/// </summary>
public class stickTo : MonoBehaviour
{
	public bool disabled;
}
