using UnityEngine;

/// <summary>
/// An enemy archer's attack; the scripts here only switch it on and off.
/// </summary>
public class ArcherEnemyAI : MonoBehaviour
{
}
