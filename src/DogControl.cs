using UnityEngine;

/// <summary>
/// The dog's chase; sendDog only switches it on.
/// </summary>
public class DogControl : MonoBehaviour
{
}
