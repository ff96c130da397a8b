using UnityEngine;

/// <summary>
/// The sniper zoom; FireButton only switches it on.
/// </summary>
public class ZoomCamera : MonoBehaviour
{
}
